/// <summary>
/// Returns eight strings through getters numbered one to eight.
/// </summary>
internal interface IStringProvider
{

	string GetString1();

	string GetString2();

	string GetString3();

	string GetString4();

	string GetString5();

	string GetString6();

	string GetString7();

	string GetString8();
}
