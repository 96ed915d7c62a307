namespace Support
{
	// The kind of an activation-server request, sent as its "t" parameter; the code only tells 0 from the others.
	public enum RequestContext : byte
	{
	}
}
