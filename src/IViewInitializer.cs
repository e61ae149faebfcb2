/// <summary>
/// Initializes a level view from a prefab, takes a view model and a context notifier, and has enter
/// and exit hooks.
/// </summary>
internal interface IViewInitializer
{  
	void InitializeLevelView(Mothership.GUI.PlayerLevelView prefabToSpawn);
	void SetViewModel(LevelViewModel value);
	void ApplyContext(Svelto.Context.IContextNotifer contextNotifer);
	void OnEnter();
    void OnExit();
}
