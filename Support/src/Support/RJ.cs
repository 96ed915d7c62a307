namespace Support
{
	public class RJ
	{
		internal static bool StringEquals<T0, T1>(T0 left, T1 right, int key1, int key2) where T0 : class where T1 : class
		{
			return (string)(object)left == (string)(object)right;
		}
	}
}
