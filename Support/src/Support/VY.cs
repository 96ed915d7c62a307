namespace Support
{
	internal class VY
	{
	}
}
