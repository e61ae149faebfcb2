internal sealed class cey
{
	public cho abdx;
}
