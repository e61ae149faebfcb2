/// <summary>
/// Takes a tutorial screen to show or hide, with an IEnumerator routine and a completion check.
/// </summary>
interface ITutorialScreen
{
    void SetScreen(TutorialScreenBase screen);
    void Show();
    void Hide();
    bool IsVisible();
    System.Collections.IEnumerator RunTutorialRoutine();
    bool IsCompleted();
}
