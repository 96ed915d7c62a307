namespace App.Rendering {
	/// <summary>Represents a thread-safe doubly linked list of nodes that acts as its own enumerator.</summary>
	[NodeAttribute]
	public partial class LinkedNodeList : System.Collections.Generic.IEnumerable<ListNode>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<ListNode>, System.IDisposable, System.Collections.IEnumerator {
		/// <summary>Gets the element at the current position of the enumerator.</summary>
		/// <returns>The element in the collection at the current position of the enumerator.</returns>
		object System.Collections.IEnumerator.Current {
			get {
				return l;
			}
		}

		/// <summary>Gets the element at the current position of the enumerator.</summary>
		/// <returns>The element at the current position of the enumerator.</returns>
		public ListNode CurrentNode {
			get {
				return l;
			}
		}

		ListNode System.Collections.Generic.IEnumerator<ListNode>.Current {
			get {
				return l;
			}
		}

		/// <summary>Gets the enumerator object for this object.</summary>
		/// <returns>An enumerator object that iterates through all the elements in the collection.</returns>
		public System.Collections.Generic.IEnumerator<ListNode> GetEnumerator() {
			Reset();
			return this;
		}
		/// <summary>Gets the enumerator object for this object.</summary>
		/// <returns>An enumerator object that iterates through all the elements in the collection.</returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
		/// <summary>Disposes the enumerator; the list keeps its elements.</summary>
		void System.IDisposable.Dispose() {
			l = null;
		}

		/// <summary>Advances the enumerator to the next element of the collection.</summary>
		/// <returns><c>true</c> if there is a next element; otherwise <c>false</c>.</returns>
		public bool MoveNext() {
			if (l == null) {
				return false;
			}
			l = l.W;
			if (l == null) {
				return false;
			}
			return true;
		}
		/// <summary>Sets the enumerator to its initial position, which is before the first element in the collection.</summary>
		public void Reset() {
			l = new TreeItem((short)-1, (string)null, (string)null, (System.Windows.Forms.TreeNode)null);
			l.W = i;
		}
		/// <summary>Initializes a new instance of the <see cref="LinkedNodeList" /> class.</summary>
		/// <param name="primary">The first setting of the list.</param>
		/// <param name="secondary">The second setting of the list.</param>
		public LinkedNodeList(short primary, short secondary) {
			i = null;
			M = null;
			X = 0;
			j = primary;
			u = secondary;
		}
		/// <summary>Initializes a new instance of the <see cref="LinkedNodeList" /> class.</summary>
		private LinkedNodeList() {
			i = null;
			M = null;
			X = 0;
		}

		/// <summary>Adds the specified node.</summary>
		/// <param name="node">The node.</param>
		public void Add(ListNode node) {
			Append(node);
		}
		/// <summary>Appends the specified node to the end of the list, taking it out of any list it belongs to.</summary>
		/// <param name="node">The node.</param>
		public void Append(ListNode node) {
			if (node == null) {
				return;
			}
			LinkedNodeList b = this;
			System.Threading.Monitor.Enter((object)b);
			try {
				if (node.P != null) {
					node.P.Remove(node);
				}
				if (i != null) {
					M.W = node;
					node.a = M;
				} else {
					i = node;
				}
				M = node;
				X++;
				node.P = this;
			}finally {
				System.Threading.Monitor.Exit((object)b);
			}
		}
		/// <summary>Adds a tree item for each of the specified entries.</summary>
		/// <param name="ownerId">The id given to each new item.</param>
		/// <param name="items">The entries.</param>
		public void AddItems(short ownerId, System.Collections.Generic.List<NodeData> items) {
			LinkedNodeList c = this;
			System.Threading.Monitor.Enter((object)c);
			try {
				int d = items.Count;
				for (int g = 0;g<d;g++) {
					NodeData h = items[g];
					Append(new TreeItem(ownerId, h.D, h.B, (System.Windows.Forms.TreeNode)null));
				}
			}finally {
				System.Threading.Monitor.Exit((object)c);
			}
		}

		/// <summary>Dequeues the next element from the front of the list.</summary>
		/// <returns>The first element in the list.</returns>
		public ListNode RemoveFirst() {
			LinkedNodeList a = this;
			System.Threading.Monitor.Enter((object)a);
			try {
				if (i == null) {
					return null;
				}
				ListNode c = i;
				i = i.W;
				if (i != null) {
					i.a = null;
				} else {
					M = null;
				}
				c.a = null;
				c.W = null;
				X--;
				c.P = null;
				return c;
			}finally {
				System.Threading.Monitor.Exit((object)a);
			}
		}
		/// <summary>Peeks at the head of the queue.</summary>
		/// <returns>The first element in the list.</returns>
		public ListNode PeekFirst() {
			LinkedNodeList a = this;
			System.Threading.Monitor.Enter((object)a);
			try {
				return i;
			}finally {
				System.Threading.Monitor.Exit((object)a);
			}
		}
		/// <summary>Gets the count.</summary>
		/// <value>The number of elements in the list.</value>
		public int GetCount() {
			LinkedNodeList a = this;
			System.Threading.Monitor.Enter((object)a);
			try {
				return X;
			}finally {
				System.Threading.Monitor.Exit((object)a);
			}
		}

		/// <summary>Gets the count without taking the lock.</summary>
		/// <value>The number of elements in the list.</value>
		public int CountNoLock() {
			return X;
		}

		/// <summary>Clears this instance of any elements.</summary>
		public void Clear() {
			LinkedNodeList a = this;
			System.Threading.Monitor.Enter((object)a);
			try {
				while (i != null) {
					ListNode b = i.W;
					i.t();
					i = b;
				}
				M = null;
				X = 0;
			}finally {
				System.Threading.Monitor.Exit((object)a);
			}
		}
		public void Discard(ListNode node) {
			if (node == null) {
				return;
			}
			Remove(node);
			if (node.q != null) {
				node.q.Remove();
			}
			node.t();
		}

		/// <summary>Removes the specified element from the list.</summary>
		/// <param name="node">The element to remove.</param>
		public void Remove(ListNode node) {
			if (node == null) {
				return;
			}
			LinkedNodeList b = this;
			System.Threading.Monitor.Enter((object)b);
			try {
				if ((object)node!=(object)i) {
					if (node.a != null) {
						node.a.W = node.W;
					}
					if (node.W != null) {
						node.W.a = node.a;
					} else {
						M = node.a;
					}
					node.a = null;
					node.W = null;
					node.P = null;
					X--;
				} else {
					RemoveFirst();
				}
			}finally {
				System.Threading.Monitor.Exit((object)b);
			}
		}
		public void Replace(ListNode oldNode, ListNode newNode) {
			if (oldNode == null || newNode == null) {
				return;
			}
			LinkedNodeList c = this;
			System.Threading.Monitor.Enter((object)c);
			try {
				if (newNode.P != null) {
					newNode.P.Remove(newNode);
				}
				newNode.a = oldNode.a;
				newNode.W = oldNode.W;
				if ((object)i==(object)oldNode) {
					i = newNode;
					if (newNode.W != null) {
						newNode.W.a = newNode;
					} else {
						M = newNode;
					}
				} else if ((object)M==(object)oldNode) {
					M = newNode;
					if (newNode.a != null) {
						newNode.a.W = newNode;
					} else {
						i = newNode;
					}
				} else {
					newNode.W.a = newNode;
					newNode.a.W = newNode;
				}
				newNode.P = this;
				if (newNode.q != null) {
					newNode.q.Tag = (object)newNode;
				}
				oldNode.t();
			}finally {
				System.Threading.Monitor.Exit((object)c);
			}
		}
		/// <summary>Assigns each element its position in the list as index.</summary>
		/// <param name="onlyUnmarked">if set to <c>true</c>, only elements whose mark is zero get an index.</param>
		internal void AssignIndices(bool onlyUnmarked) {
			LinkedNodeList b = this;
			System.Threading.Monitor.Enter((object)b);
			try {
				Reset();
				var c = 0u;
				while (MoveNext()) {
					if (onlyUnmarked) {
						if (l.v == 0) {
							l.i = c;
						}
					} else {
						l.i = c;
					}
					c++;
				}
			}finally {
				System.Threading.Monitor.Exit((object)b);
			}
		}
		/// <summary>Returns the element at the specified position.</summary>
		/// <param name="index">The index.</param>
		/// <returns>The element at the specified position.</returns>
		internal ListNode NodeAt(uint index) {
			LinkedNodeList b = this;
			System.Threading.Monitor.Enter((object)b);
			try {
				ListNode c = i;
				while (index-->0) {
					c = c.W;
				}
				return c;
			}finally {
				System.Threading.Monitor.Exit((object)b);
			}
		}
	}
}
