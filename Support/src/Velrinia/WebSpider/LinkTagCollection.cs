/*
 * Keeps link tag definitions grouped by name, as a dictionary from each name to a list of LinkTag,
 * and fills it with a default set at construction. AddLinkTag, RemoveLinkTag and GetOrAddLink all
 * locate lists through FindTags, and RemoveLinkTag drops a name once its list becomes empty. The
 * dictionary is not serialized; after deserialization it is rebuilt from the public Hashtable,
 * whose values are read as ArrayLists of LinkTag. Clone and CopyFrom produce a copy in which every
 * LinkTag is cloned, while tag is shared by reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Support;

namespace Velrinia.WebSpider
{
	[Serializable()]
	public class LinkTagCollection : ICloneable, System.Runtime.Serialization.IDeserializationCallback
	{
		/// <summary>
		/// Only read here, by OnDeserialization, which expects each value to be an ArrayList of
		/// LinkTag keyed by name.
		/// </summary>
		public Hashtable linkTagTable;		//key : name 
		/// <summary>
		/// Working store from a name to the LinkTags sharing that name; not serialized, so it is
		/// null after deserialization until OnDeserialization rebuilds it.
		/// </summary>
		[NonSerialized]
		IDictionary<string, IList<LinkTag>> __lt;
		
		/// <summary>
		/// Caller-owned payload; Clone copies the reference, not the object it points to.
		/// </summary>
		public object tag;
		
		/// <summary>
		/// Runs once, before the first instance is created or a static member is used.
		/// </summary>
		static LinkTagCollection()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public LinkTagCollection()
		{
			// The dictionary has to exist before Initialize, because AddLinkTag writes into it.
			__lt = new Dictionary<string, IList<LinkTag>>();
			Initialize();
		}
		
		/// <summary>
		/// IDeserializationCallBack implementation
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// With no serialized table the dictionary stays null, which ClearEntries checks for.
			if(linkTagTable == null) { return; }

			 // Lets the Hashtable finish its own deserialization before its keys and values are
			 // read.
			 linkTagTable.OnDeserialization(sender);
		
			 __lt = new Dictionary<string, IList<LinkTag>>();
			foreach (string key in linkTagTable.Keys)
			{
				ArrayList lst = linkTagTable[key] as ArrayList;
				IList<LinkTag> l2 = null;

				// An entry that is null, not an ArrayList, or empty is stored as a null list under
				// its key rather than an empty one.
				if (lst != null)
				{
					if (lst.Count > 0)
					{
						l2 = new List<LinkTag>();
						foreach (LinkTag lt in lst)
						{
							l2.Add(lt);
						}
					}
				}
				__lt.Add(key, l2);
			}
		}
		
		/// <summary>
		/// Clears all link tag lists.
		/// </summary>
		public void ClearEntries()
		{
			if (__lt != null)
				__lt.Clear();
		}
		
        /// <summary>
        /// Get all LinkTag Enumerator.
        /// </summary>
        /// <returns>All LinkTags Enumerator.</returns>
        public IEnumerator<KeyValuePair<string, IList<LinkTag>>> GetEntries()
        {
            // The enumerator reads the live dictionary; adding or removing names while enumerating
            // makes it throw InvalidOperationException.
            return __lt.GetEnumerator();
        }

        /// <summary>
        /// Makes a copy of the present instance.
        /// </summary>
        /// <returns>a LinkTagCollection object copy.</returns>
        public object Clone()
        {
            // The new instance starts with the Initialize defaults, which CopyFrom clears before
            // copying.
            LinkTagCollection leier = new LinkTagCollection();

            leier.CopyFrom(this);
            leier.tag = this.tag;
            return leier;
        }

        /// <summary>
        /// Initializes the collection with an original LinkTagCollection.
        /// </summary>
        /// <param name="orignalLinkTag">The original LinkTagCollection.</param>
        public void CopyFrom(LinkTagCollection orignalLinkTag)
		{
			// Replaces rather than merges: every existing name is dropped first, so the Add below
			// cannot meet a duplicate key.
			__lt.Clear();
			
			foreach (KeyValuePair<string, IList<LinkTag>> kvp in orignalLinkTag.__lt)
			{
			    IList<LinkTag> lst = null;
			    // Null lists stay null; other lists are rebuilt with each LinkTag cloned, so edits
			    // on the copy do not reach the source tags.
			    if (kvp.Value != null)
			    {
			        lst = new List<LinkTag>();

			        foreach (LinkTag lt in kvp.Value)
				    {
					    lst.Add(lt.Clone() as LinkTag);
				    }
			    }
                __lt.Add(new KeyValuePair<string, IList<LinkTag>>(kvp.Key, lst));

			}			
		}
		
		/// <summary>
		/// Clears all Link Tags and then appends all Link Tags to the collection again.
		/// </summary>
		public void Reset()
		{
			// Everything added since construction, including tags from PopulateDefaultTags or
			// GetOrAddLink, is dropped before the defaults are added again.
			__lt.Clear();
			Initialize();
		}
		
		/// <summary>
		/// Appends all Link Tags to the collection.
		/// </summary>
		protected void Initialize()
		{
			// Tags with the same name go into one list in call order, so repeats accumulate; the
			// five PAGE_LINK calls below append five tags to that name's list.
			this.AddLinkTag(new LinkTag(LinkType.IMAGE, HtmlAttr.SRC, null, false));
			this.AddLinkTag(new LinkTag(LinkType.JAVASCRIPTS, HtmlAttr.SRC, null, true));
			this.AddLinkTag(new LinkTag(LinkType.META, HtmlAttr.CONTENT, null, false));
			this.AddLinkTag(new LinkTag(LinkType.TEXTURE, HtmlAttr.SRC, null, false));
			this.AddLinkTag(new LinkTag(LinkType.SCRIPT, HtmlAttr.SRC, null, true));
			
			// The only default here that also sets the second attribute name, the base attribute.
			this.AddLinkTag(new LinkTag(LinkType.ALL, HtmlAttr.HREF, HtmlAttr.SRC, true));
			
            this.AddLinkTag(new LinkTag(LinkType.REFER_LINK, HtmlAttr.HREF, null, false));
            this.AddLinkTag(new LinkTag(LinkType.IMAGE_LINK, HtmlAttr.HREF, null, false));
            this.AddLinkTag(new LinkTag(LinkType.DOWNLOAD, HtmlAttr.HREF, null, false));
            this.AddLinkTag(new LinkTag(LinkType.PAGE_LINK, HtmlAttr.HREF, null, false));
            this.AddLinkTag(new LinkTag(LinkType.PAGE_LINK, HtmlAttr.HREF, null, false));
            this.AddLinkTag(new LinkTag(LinkType.PAGE_LINK, HtmlAttr.HREF, null, false));
            this.AddLinkTag(new LinkTag(LinkType.IMAGE_LINK, HtmlAttr.HREF, null, false));
            this.AddLinkTag(new LinkTag(LinkType.IMAGE_LINK, HtmlAttr.HREF, null, false));
            this.AddLinkTag(new LinkTag(LinkType.PAGE_LINK, HtmlAttr.HREF, null, true));
            this.AddLinkTag(new LinkTag(LinkType.PAGE_LINK, HtmlAttr.HREF, null, true));
            this.AddLinkTag(new LinkTag(LinkType.DOWNLOAD, HtmlAttr.HREF, null, false));
            this.AddLinkTag(new LinkTag(LinkType.IMAGE_LINK, HtmlAttr.HREF, null, false));
            this.AddLinkTag(new LinkTag(LinkType.DOWNLOAD, HtmlAttr.HREF, null, false));
            this.AddLinkTag(new LinkTag(LinkType.DOWNLOAD, HtmlAttr.HREF, null, false));
            this.AddLinkTag(new LinkTag(LinkType.SCRIPT_LINK, HtmlAttr.HREF, null, false));
            this.AddLinkTag(new LinkTag(LinkType.PAGE_FORM, HtmlAttr.ACTION, null, false));
            this.AddLinkTag(new LinkTag(LinkType.PAGE_FORM, HtmlAttr.ACTION, null, false));
            this.AddLinkTag(new LinkTag(LinkType.PAGE_FORM, HtmlAttr.ACTION, null, false));
            this.AddLinkTag(new LinkTag(LinkType.PAGE_FORM, HtmlAttr.ACTION, null, false));
		}

        /// <summary>
        /// Adds a further set to the given collection without clearing it, so a name already
        /// present, such as IMAGE from Initialize, gains another entry; the constructor and Reset
        /// do not call it.
        /// </summary>
        internal static void PopulateDefaultTags(LinkTagCollection collection)
        {
            collection.AddLinkTag(new LinkTag(LinkType.TEXTURE, HtmlAttr.BACKGROUND, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.COOKIE, HtmlAttr.CONTENT, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.METATAG, HtmlAttr.CONTENT, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.REQUEST_INFO, HtmlAttr.CONTENT, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.IMAGE, HtmlAttr.SRC, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.INPUTING, HtmlAttr.SRC, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.FONT, HtmlAttr.HREF, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.DOWNLOAD, HtmlAttr.HREF, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.RESPONSE_INFO, HtmlAttr.HREF, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.REQUEST_INFO, HtmlAttr.HREF, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.COOKIE, HtmlAttr.HREF, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.PAGE_SPIDERED_INFO, HtmlAttr.HREF, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.REFER_LINK, HtmlAttr.HREF, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.IMAGE_LINK, HtmlAttr.HREF, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.PAGE_LINK, HtmlAttr.HREF, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.SCRIPT_LINK, HtmlAttr.HREF, null, false));
            collection.AddLinkTag(new LinkTag(LinkType.PAGE_FORM, HtmlAttr.ACTION, null, false));
        }

        /// <summary>
        /// Appends a LinkTag to the collection.
        /// </summary>
        /// <param name="lTag">The LinkTag.</param>
        public void AddLinkTag(LinkTag lTag)
		{
			// Creates and registers an empty list on first use of a name, then appends, so
			// duplicates are kept; a null name makes the dictionary lookup throw
			// ArgumentNullException.
			IList<LinkTag> lst = FindTags(lTag.name);

			if (lst == null)
			{
				lst = new List<LinkTag>();
                __lt.Add(lTag.name, lst);
			}

            lst.Add(lTag);
		}

        /// <summary>
        /// Gets the LinkTag list of certain type.
        /// </summary>
        /// <param name="type">The type of link tag.</param>
        /// <returns>An IList instance of the link tag type.</returns>
        public IList<LinkTag> T(string type)
		{
			// Returns the stored list itself, not a copy, so changes to it change the collection;
			// null when no tag has that name.
			return FindTags(type);
		}

        /// <summary>
        /// Returns null instead of throwing KeyNotFoundException when the name is unknown.
        /// </summary>
        public IList<LinkTag> FindTags(string type)
		{
			if (!__lt.ContainsKey(type))
                return null;

			return __lt[type];
		}

        /// <summary>
        /// Modifies a link tag's name, url att name and hasDescription. 
        /// </summary>
        /// <param name="orignalLinkTag">The oringinal LinkTag.</param>
        /// <param name="name">The new name.</param>
        /// <returns>A LinkTag instance.</returns>
        public LinkTag GetOrAddLink(LinkTag orignalLinkTag, string name, string uriAttName, string baseAttName, bool hasDescription)
		{
			// Same name: the tag is edited in place and keeps its position in its list.
			if (orignalLinkTag.name == name)
			{
				// A uriAttName equal to this looked-up string is stored as null.
				orignalLinkTag.uriAttName = (uriAttName == PreferencesPanel3.LookupString(1421701383, 6, 6L)) ? null : uriAttName;
				orignalLinkTag.baseAttName = baseAttName;
				orignalLinkTag.hasDescription = hasDescription;
				return orignalLinkTag;
			}

			// Different name: the old tag is removed, which is skipped quietly if it is not
			// present, and a new tag is appended to the end of the new name's list, so callers
			// must use the returned instance.
			RemoveLinkTag(orignalLinkTag);

			//Create a new LinkTag instance
			LinkTag lTag = new LinkTag(name, uriAttName, baseAttName, hasDescription);
			AddLinkTag(lTag);

			return lTag;
		}

        /// <summary>
        /// Removes a certain Link Tag from the collection.
        /// </summary>
        /// <param name="lTag">The LinkTag to be removed.</param>
        public void RemoveLinkTag(LinkTag lTag)
		{
			string name = lTag.name;
			IList<LinkTag> linkTag = FindTags(name);

			if (linkTag == null)
			{
				return;
			}

			// List.Remove drops only the first element equal to lTag.
			linkTag.Remove(lTag);

			// An emptied list is removed with its key, so FindTags then returns null for that name
			// instead of an empty list.
			if (linkTag.Count < 1)
			{
				__lt.Remove(name);
			}
		}
	}
}
