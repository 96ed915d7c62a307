namespace Support
{
	internal interface ItemBase : IFootnoteItem
	{
	}
}
