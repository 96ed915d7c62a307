namespace Support
{
	public delegate void LH(ApiRequest request);
}
