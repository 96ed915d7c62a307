/*
 * Holds a tag name with the attribute names for its URI and base, plus a description flag and a
 * free tag object.
 */
using System;
namespace Velrinia.WebSpider
{
	[Serializable]
	public class LinkTag : ICloneable
	{
		public LinkTag(string a, string b, string c, bool d)
		{
			this.name = a;
			this.uriAttName = b;
			this.baseAttName = c;
			this.hasDescription = d;
		}

		public LinkTag()
		{
		}

		public object Clone()
		{
			LinkTag linkTag = new LinkTag(this.name, this.uriAttName, this.baseAttName, this.hasDescription);
			// The tag object is shared by reference, not copied.
			linkTag.tag = this.tag;
			return linkTag;
		}

		public string name;

		public string uriAttName;

		public string baseAttName;

		public bool hasDescription;

		public object tag;
	}
}
