/*
 * Keeps key-value pairs sorted by key in a B+-tree-like structure of fixed-capacity nodes. Leaf
 * nodes hold keys with their values, and inner nodes hold each child's first key next to the
 * child. Lookups descend from the root by binary search and step across to the next leaf when the
 * key falls past a leaf's end. Inserts shift entries inside a node and, when the node is full,
 * split it or start a new sibling, growing a new root when needed; removals shrink nodes, drop
 * empty ones and merge small neighbours. Each successful add, remove or clear bumps a counter that
 * enumerators snapshot, so an enumerator walking the leaves throws after any change.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace EltaDor.Collections
{
	//------------------------------------------------------------------------------
	//      TreeMap
	//------------------------------------------------------------------------------
    [Serializable()]
    public class TreeMap : ISerializable, IDictionary, ICollection, IEnumerable, Comparator
	{
        /// <summary>
        /// Ordering used by the tree searches; when null, keys are cast to IComparable instead, so
        /// every key must then implement it.
        /// </summary>
        private System.Collections.IComparer Comparer;
		/// <summary>
		/// Root of the tree; starts as an empty leaf and is replaced by a new inner node each time
		/// the root splits.
		/// </summary>
		private TopNode TheTopNode;
		/// <summary>
		/// Number of stored pairs, with duplicate keys counted separately.
		/// </summary>
		private int Size;
        private bool NoDuplicates; //if true, then add will throw exception if add duplicate key 
		private int MapCRC;			//for checking of map state, if it was changed during enumeration.
        /// <summary>
        /// Set only by the Comparator constructor; the public compare method prefers it over the
        /// keys' own ordering.
        /// </summary>
        private Comparator comparatorField;

        #region IDictionary Members

        public System.Collections.ICollection Keys
        {
            // A copy of the keys in order, so callers may change the map while they go through it.
            get
            {
                System.Collections.ArrayList keys = new System.Collections.ArrayList();
                Enumerator en = GetTMEnumerator();
                while (en.MoveNext())
                    keys.Add(en.Key);
                return keys;
            }
        }

        public System.Collections.ICollection Values
        {
            get { return null; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        /// <summary>
        /// Reading requires an exact key match and yields null both for a missing key and for a
        /// stored null value; with duplicate keys it yields the first of them in key order.
        /// </summary>
        public object this[object key]
        {
            get
            {
                return this.@get(key, null, true);
            }
            set
            {
            }
        }

        #endregion

        //---------------------------------------
        //-------Constructors--------------------
        //---------------------------------------
        private object _lockAdd = new object();

        /// <summary>
        /// With no comparer, every key must implement IComparable.
        /// </summary>
        public TreeMap()
		{
			TheTopNode=new TopNode(this, true); //default: duplicates are possible
		}

        // Sérialisation
        private TreeMap(SerializationInfo info, StreamingContext c)
        {
            TheTopNode=new TopNode(this, true);
            // The uniqueness flag and the comparer are read before any pair is added, because Add
            // depends on both.
            NoDuplicates = (bool)info.GetValue("NoDuplicates", typeof(bool));
			Comparer = (IComparer)info.GetValue("Comparer", typeof(IComparer));
			// Pairs were written as k0/v0, k1/v1 and so on in key order, so re-adding them one by
			// one restores the same sequence, duplicates included.
			int n = (int)info.GetValue("Size", typeof(int));

            for (int i = 0; i < n; i++) {
			    object k = info.GetValue("k"+i, typeof(object));
			    object v = info.GetValue("v"+i, typeof(object));
			    this.Add(k,v);
            }
        }

        /// <summary>
        /// Writes the flag, the count and the comparer, then every pair in enumeration order under
        /// numbered names that the serialization constructor reads back using the same count.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("NoDuplicates", NoDuplicates);
            info.AddValue("Size", Size);
            info.AddValue("Comparer", Comparer);
            TreeMap.Enumerator te = this.GetTMEnumerator();
            int i = 0;
            while (te.MoveNext())
            {
                info.AddValue("k" + i, te.Key);
                info.AddValue("v" + i, te.Value);
                i++;
            }
        }

        /// <summary>
        /// Wraps the Comparator in an adapter so the searches, which consult only Comparer, follow
        /// the same order; a null Comparator leaves keys to their IComparable.
        /// </summary>
        public TreeMap(Comparator c)
        {
            comparatorField = c;
            Comparer = c == null ? null : new ComparatorAdapter(c);
            TheTopNode = new TreeMap.TopNode(this, true);
        }

        [Serializable()]
        private class ComparatorAdapter : IComparer
        {
            private Comparator cmp;
            internal ComparatorAdapter(Comparator c) { cmp = c; }
            public int Compare(object x, object y) { return cmp.compare(x, y); }
        }

        public TreeMap(IComparer comparer)
        {
            Comparer = comparer;
            TheTopNode = new TreeMap.TopNode(this, true);
        }

        /// <summary>
        /// True makes adding an existing key replace its value instead of storing a second pair
        /// with that key.
        /// </summary>
        public TreeMap(bool onlyUniqueKeys)
		{
			Size=0;
			TheTopNode=new TopNode(this, true);
			NoDuplicates=onlyUniqueKeys;
		}

        /// <summary>
        /// Uses the stored Comparator when one was given; otherwise casts the first key to
        /// Comparable, which throws InvalidCastException for keys that are not.
        /// </summary>
        public int compare(object k1, object k2)
        {
            if (comparatorField != null)
                return comparatorField.compare(k1, k2);

            return ((Comparable)k1).compareTo(k2);
        }  

        public TreeMap(IComparer comparer, bool onlyUniqueKeys)
		{
			Comparer=comparer;
			TheTopNode=new TopNode(this, true); 
			NoDuplicates=onlyUniqueKeys;
		}

		/// <summary>
		/// Stored pairs are not re-sorted; the searches assume the existing order already matches
		/// the new comparer.
		/// </summary>
		public void Set(IComparer comparer)
		{
			Comparer=comparer;
		}

		public bool IsEmpty()
		{
			return (Size==0);
		}

		/// <summary>
		/// Drops the whole tree by installing a fresh empty leaf as root, and bumps the change
		/// counter so open enumerators become invalid.
		/// </summary>
		public void Clear()
		{   
			Size=0;
			TheTopNode=new TopNode(this, true);
			MapCRC++;
		}
		//---------------------------------------
		//-------Get:----------------------------
		//---------------------------------------
		private object get(object key, Enumerator enumerator, bool exact_match)
		{
			if(key==null) throw new Exception("key == null");
			if(Size<1) return null;

			TopNode tn;
			int pos;					
			// FindNode lands on the first entry whose key is not less than key, possibly at the
			// start of the next leaf; with exact_match false that entry is returned even when its
			// key differs, e.g. keys 10,20,30 and key 15 give the value stored under 20.
			bool exactly=FindNode(key, out tn,out pos);
			if(exact_match && !exactly) return null; //exact match is required, but not found in tree

			if(tn!=null) //set enumerator, return value
			{
				// A passed enumerator is positioned on the found entry, so a later MoveNext
				// continues from there.
				if(enumerator!=null)
					enumerator.Set(tn, pos);
				return tn.childNodes[pos];
			}             
			else
				return null; //not found in tree
		}

		//get value:
        public object Get(object key, bool exactMatch)
        {
            return this.@get(key, null, exactMatch);
        }

        public object Get(object key)
		{
			return this.@get(key,null,true);
		}

		public bool Contains(object key)
		{
            // A key whose stored value is null counts as absent, since only the returned value is
            // tested.
            return !(this.@get(key, null, true) == null);
		}

		//add
		//     set if NoDuplicates!=true
		public object AddAndReturnOldValue(object key, object value)
		{
            if (key == null)
                throw new Exception("key == null");

            int pos;
            TopNode tn = null;

            // With unique keys the exact search both detects an existing key and, when the key is
            // absent, yields the leaf and lower-bound position where it belongs.
            if (NoDuplicates)  // search node
            {
                bool exactly = FindNode(key, out tn, out pos);
                if (exactly)
                {
                    // Replacing a value changes no structure, yet it still invalidates
                    // enumerators; Size stays the same.
                    MapCRC++;

                    // Le noeud contient déjà cette valeur. On remplace la valeur par le nouveau
                    return tn.setNode(key, value, pos);
                }
            }
            else
                tn = FindInsertionPoint(key, out pos);

            // insertHere splits the node or adds a sibling when the node already holds 50 entries.
            object oRet= tn.insertHere(key, value, pos);

            // insertHere returns null on every path, so each insert here is counted.
            if (oRet == null)
            {
                Size++;
            }

            MapCRC++;

            return oRet;
        }

        /// <summary>
        /// Runs inserts one at a time under _lockAdd; any exception from the insert, such as the
        /// one for a null key, stays inside this method.
        /// </summary>
        public void Add(object key, object value)
		{
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_lockAdd, ref lockTaken);

                try
                {
                    AddAndReturnOldValue(key, value);
                }
                catch { }
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(_lockAdd);
            }
		}

		//remove:
		//returns object (null if no such key)
		public object RemoveAndGetValue(object key)
		{
			if(key==null) throw new Exception("key == null");
			if(Size==0) return null;

			TopNode theNode;
			int theInd;
			// Only an exact match is removed; FindNode points at the first pair with that key, so
			// with duplicates the earliest pair goes.
			bool exactly=FindNode(key, out theNode, out theInd);
			if(!exactly || theNode==null) return null;

            Size--;

            MapCRC++;

			// removeNode returns the stored value and rebalances the leaf and its ancestors as
			// needed.
			return theNode.removeNode(theInd);
		}

		//remove:
		//returns object (null if no such key)
		//See: Set, dictionary entry (duplicates of keys are possible), key is a pair key-value!
		public object RemoveAndGetValue(object key,object value)
		{
			if(key==null) throw new Exception("key == null");
			if(Size==0) return null;

			TopNode theNode;
			int theInd;
			bool exactly=FindNode(key, out theNode, out theInd);
            if (!exactly || theNode == null) return null;

			// Scans the leaf that FindNode returned, from its start, for a pair whose value Equals
			// value and whose key compares equal under the same ordering the searches use.
			for(int i=0;i<theNode.numberOfChildren;i++)
			{
				object oValue=theNode.childNodes.GetValue(i);
                if (oValue != null && oValue.Equals(value) && (Comparer != null ? Comparer.Compare(theNode.keys[i], key) : ((IComparable)theNode.keys[i]).CompareTo(key)) == 0)
                {
                    Size--;
                    MapCRC++;
                    return theNode.removeNode(i);
				}
			}
			//if not returned: no such key-value:
            return null;
		}

        /// <summary>
        /// Takes the same lock as Add, so this Remove and Add never interleave; exceptions are kept
        /// inside here as well.
        /// </summary>
        public void Remove(object key)
		{
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_lockAdd, ref lockTaken);

                try
                {
                    RemoveAndGetValue(key);

                    // Dans les arbres Récursif, seul le dernier Remove fait le .Clear()
                    // pour éviter les remove d'objet sur un objet Null.
                    if (Count == 0)
                    {
                        Clear();
                    }

                }
                catch { }
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(_lockAdd);
            }
		}

        /// <summary>
        /// Runs without _lockAdd.
        /// </summary>
        public void Remove(object key, object value)
		{
			RemoveAndGetValue(key, value);
		}

		//-----------------------------------
		//-------- Special functions: --------
		//-----------------------------------
		//remove first object in sorted tree:
		//use with containment of the IComparer
		//returns object (null if no such key)
		public object RemoveFirst()
		{
			if(Size==0) return null;

			// The fresh enumerator serves only as a cursor, placed on index 0 of the leftmost
			// leaf.
			Enumerator te=new Enumerator(this);
			if(!getFirst(te)) return null;

            Size--;

            MapCRC++;

			// The removed value, not the key, is returned.
			return te.CurrentTN.removeNode(te.InxInCurrentTN);
		}

		//remove last object in sorted tree:
		//use with containment of the IComparer
		//returns object (null if no such key)
		public object RemoveLast()
		{
			if(Size==0) return null;

			Enumerator te=new Enumerator(this);
			// The cursor ends on the last index of the rightmost leaf.
			if(!getLast(te)) return null;

            Size--; 

            MapCRC++;

			return te.CurrentTN.removeNode(te.InxInCurrentTN);
		}

		//for tests: if map is sorted?
		//in test mode only!
		internal bool CheckOrder()
		{
			// GetFirst loads the smallest key, and each MoveNext then compares the next key with
			// the one before; any pair in descending order fails the check, while an empty map
			// passes.
			Enumerator te=this.GetTMEnumerator();
			te.GetFirst(); //moves to first elem
			object prev=te.KeyObject;
			int col=1;
			while(te.MoveNext())
			{
				object cur=te.KeyObject;
				int compRes=0;
				if(Comparer!=null)
					compRes=Comparer.Compare(prev,cur);
				else
					compRes=((IComparable)prev).CompareTo(cur);

				if (compRes>0) return false;
				prev=cur;
				col++;
			}
			return true;
		}

		//---------------------------------
		//-------ENUMERATOR:---------------
		//---------------------------------
        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            // Like the public overload, the enumerator starts before the first pair, so the first
            // MoveNext moves onto it.
            return this.GetTMEnumerator();
        }

        public virtual System.Collections.IDictionaryEnumerator GetEnumerator()
        {
            return this.GetTMEnumerator();
        }    

        //! returns typed enumerator begins on the first elem:
        public Enumerator GetTMEnumerator()
		{
				// The enumerator snapshots the change counter now, so any later add, remove or
				// clear makes its next move throw.
				return new Enumerator(this); 
		}

		//returns typed enumerator on line with key begins on first elem with the key:
		//if exact_match==false finds first element matching key partly
		public Enumerator GetTMEnumeratorAt(object key, bool exact_match)
		{
				// The enumerator is placed on the found pair itself, so Key and Value are valid at
				// once and the next MoveNext goes to the following pair; null is returned both for
				// a missing key and for a pair whose value is null.
				Enumerator re=new Enumerator(this); 
				if(this.get(key,re,exact_match)==null)
					return null; //no such key
				return re;
		}

		//begins on the first element
		private bool getFirst(Enumerator enumerator)
		{
			if(this.Size==0) return false; 
			TopNode tn=this.TheTopNode;
			// Follows child 0 down to the leftmost leaf.
			while(!tn.isEndNode)
				tn=(TopNode)tn.childNodes[0];
			enumerator.Set(tn,0);
			return true;
		}

		//begins on the last element:
		private bool getLast(Enumerator enumerator)
		{
			if(this.Size==0) return false; 
			TopNode tn=this.TheTopNode;
			// Follows each node's last child down to the rightmost leaf.
			while(!tn.isEndNode)
				tn=(TopNode)tn.childNodes[tn.numberOfChildren - 1];
			enumerator.Set(tn,tn.numberOfChildren - 1);
			return true;
		}

		//consequently goes from the first elem to the last elem
		private bool getNext(Enumerator enumerator)
		{
			// A cursor with no node yet starts at the first pair; past a leaf's last index it
			// moves to index 0 of the next leaf, found through the parents, and returns false at
			// the end without moving.
			TopNode tn=enumerator.CurrentTN;
			if(tn==null) return getFirst(enumerator);
			int pos=enumerator.InxInCurrentTN + 1;
			if(pos>=tn.numberOfChildren)
			{
				tn=tn.getNextNode();
				if(tn==null) return false;
				pos=0;
			}  
			enumerator.Set(tn,pos);
			return true;
		}

		//consequently goes from the last elem to the first elem
		private bool getPrev(Enumerator enumerator)
		{
			// Mirror of getNext: a cursor with no node starts at the last pair, and stepping
			// before index 0 moves to the last index of the previous leaf.
			TopNode tn=enumerator.CurrentTN;
			if(tn==null) return getLast(enumerator);
			int pos=enumerator.InxInCurrentTN-1;
			if(pos<0)
			{
				tn=tn.getPrevNode();
				if(tn==null) return false;
				pos=tn.numberOfChildren-1;
			}  
			enumerator.Set(tn,pos);
			return true;
		}
		//-----------------------------------
		//-------PROCESS STRUCTURE:-------
		//-----------------------------------
		//returns false if not found key exactly
		//doesn't have a side effect: begin of block searching!
		private bool FindNode(object key, out TopNode result_node, out int position)
		{
			// Inner nodes store each child's first key, so the lower bound minus one picks the
			// child just before the first child whose first key is not less than key, because
			// equal keys may end that child; e.g. inner keys 10,20,30 and key 20 descend into
			// child 0, and clamping to 0 covers keys smaller than all.
			TopNode tn=this.TheTopNode;
			while(!tn.isEndNode)
			{
				int pos=binarySearch(tn.keys,key,tn.numberOfChildren)-1;
				if(pos<0) pos=0;
				tn=(TopNode)tn.childNodes[pos];
			}

			// Within the leaf, position becomes the lower bound: the first entry not less than
			// key.
			position=binarySearch(tn.keys,key,tn.numberOfChildren);
			result_node=tn;
            // An empty leaf holds nothing to match, and position stays 0.
            if (tn.numberOfChildren == 0) return false;

			// A key beyond this leaf's last entry may still match the first entry of the next
			// leaf, so the search moves there; when there is no next leaf, this leaf and its end
			// position are returned, which serves as the place to insert.
			if(position==tn.numberOfChildren)
			{
				tn=tn.getNextNode();
                if (tn == null) return false;
                result_node = tn;
                position = 0;
			}

            // Exact only when the key at the final position compares equal.
            if (Comparer != null)
                return Comparer.Compare(tn.keys[position], key) == 0;
            else
                return ((System.IComparable)tn.keys[position]).CompareTo(key) == 0;
		}

		//returns position of key including if not found:
		//have a side effect: position is set to
		//the place where key should be inserted
		//(block searching)
		private TopNode FindInsertionPoint(object key, out int position)//including if not found
		{
			// Descends like FindNode but with upper bounds, so it reaches the last child whose
			// first key is not greater than key and never needs to cross to a neighbouring leaf.
			TopNode tn=this.TheTopNode;
			while(!tn.isEndNode)
			{
				int pos=binarySearch4Ins(tn.keys,key,tn.numberOfChildren)-1;
				if(pos<0) pos=0;
				tn=(TopNode)tn.childNodes[pos];
			}

			// Position is the upper bound inside the leaf, after any equal keys.
			position=this.binarySearch4Ins(tn.keys,key,tn.numberOfChildren);
			return tn;
		}

		private int binarySearch(object[] a, object key_object, int len)
		{// search a key_object in an ordered array,
			//returns (from 0) position "afrer" the last element less or equal than key_object
			//if array is empty, then returns 0
			//See: Enumerator Of TreeList Preview, BinarySearch
			//		array==a, T(v)==key_object
			// but this method differs from TTreeList.BinarySearch by return value!
			int l=-1, r=len;
			if(len==0) return 0;
			if(this.Comparer==null)
			{
                System.IComparable ko=(System.IComparable)key_object;
				while (true) 
				{
					// l stays below every index known to hold a key not less than key_object and r
					// sits at one such index or at len; when they meet, r is the answer, e.g. a =
					// 10,20,20,30 and key 20 give r = 1.
					int m =(l + r) >>1;
					if (l == m) break;
					if(ko.CompareTo(a[m])>0) 
						l = m;
					else
						r=m;
				}
			}
			else
			{
				while (true) 
				{
					int m =(l + r) >>1;
					if (l == m) break;
					if(this.Comparer.Compare(key_object, a[m])>0) 
						l = m;
					else
						r = m;
				}
			}
			return r;
		}

        #region ICollection Members

        public int Count
        {
            get { return Size; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return null; }
        }

        /// <summary>
        /// Writes only the values, in key order, into consecutive slots starting at index; keys are
        /// not copied.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            Enumerator en = GetTMEnumerator();

            while (en.MoveNext())
            {
                array.SetValue(en.ValueObject, index);
                index++;
            }
        }

        #endregion

        private int binarySearch4Ins(object[] a, object key_object, int len)
		{// returns position for insertion (array==a)
			int l=-1, r=len;
			if(len==0) return 0;
			if(this.Comparer==null)
			{
                System.IComparable ko=(System.IComparable)key_object;
				while (true) 
				{
					int m =(l + r) >>1;
					if (l == m) break;
					// Using >= moves l past equal keys, so the result is the upper bound: a =
					// 10,20,20,30 and key 20 give 3.
					if (ko.CompareTo(a[m])>=0) 
						l = m;
					else
						r = m;
				}
			}
			else
			{
				while (true) 
				{
					int m =(l + r) >>1;
					if (l == m) break;
					if(this.Comparer.Compare(key_object, a[m])>=0) 
						l = m;
					else
						r = m;
				}
			}
			return r;
		}

        int Comparator.compare(object o1, object o2)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        bool Comparator.Equals(object obj)
        {
            throw new Exception("The method or operation is not implemented.");
        }

		//------------------------------------------------------------------------------
		//      TopNode
		//------------------------------------------------------------------------------
        internal class TopNode
        {
            /// <summary>
            /// Capacity of every node's key and child arrays; an insert into a full node splits it
            /// or adds a sibling.
            /// </summary>
            internal const int maxNumberOfChildren = 50;
            /// <summary>
            /// After a removal, a node absorbs its next sibling while their combined count is at
            /// most this.
            /// </summary>
            internal const int minNumberForConcat = 33;
            /// <summary>
            /// Index of this node inside its parent's arrays; -1 while it has no parent, and set
            /// when the node is inserted into a parent.
            /// </summary>
            internal int indInParent = -1;

            /// <summary>
            /// Leaf flag: leaves keep values in childNodes, inner nodes keep child TopNodes.
            /// </summary>
            internal bool isEndNode;

            /// <summary>
            /// Owning map, used to install a new root after the root splits.
            /// </summary>
            internal TreeMap theMap;

            internal TopNode parent;
            internal int numberOfChildren;

            internal object[] childNodes; // keys and TopNodes or values

            /// <summary>
            /// Parallel to childNodes; in an inner node keys[i] is the first key of child i, kept
            /// current through updateKey.
            /// </summary>
            internal object[] keys;

            //endnode or not endnode (=TopNode):
            internal TopNode(TreeMap hm, bool pIsEndNode)
            {
                childNodes = new object[maxNumberOfChildren];
                keys = new object[maxNumberOfChildren];
                numberOfChildren = 0;
                parent = null;
                isEndNode = pIsEndNode;
                theMap = hm;
            }

            /// <summary>
            /// Takes the given arrays as its own and, for an inner node, points each child's parent
            /// at this node; the node's own parent and index come from the later insert into its
            /// parent.
            /// </summary>
            internal TopNode(TreeMap hm, object[] pKeys, object[] pValues, bool pIsEndNode, int nofc)
            {
                childNodes = pValues;
                keys = pKeys;
                numberOfChildren = nofc;
                parent = null;
                isEndNode = pIsEndNode;
                if (!pIsEndNode)
                {
                    for (int i = 0; i < numberOfChildren; i++)
                    {
                        ((TopNode)childNodes[i]).parent = this;
                    }
                }
                theMap = hm;
            }

            /// <summary>
            /// Splits a full node in half: the upper half, e.g. entries 25 to 49 of 50, moves to a
            /// new right sibling placed just after this node in the parent, and the pending pair
            /// goes into whichever half its position falls in, e.g. position 30 becomes position 5
            /// of the sibling.
            /// </summary>
            private void insertWithMoveApart(object key, object value, int keyPos)
            {
                int part = numberOfChildren / 2;
                object[] keysPart = this.moveApartKeys(this.keys, part, this.isEndNode);
                object[] childsPart = this.moveApart(this.childNodes, part, this.isEndNode);
                int move = numberOfChildren - part;
                numberOfChildren = part;

                // A splitting root first gets a new inner parent holding it as child 0, and that
                // parent becomes the map's root.
                if (this.parent == null)
                {
                    this.parent = new TopNode(this.theMap, false);
                    this.parent.insertHere(this.keys[0], this, 0);
                    this.theMap.TheTopNode = this.parent;
                }

                TopNode tn = null;
                tn = new TopNode(this.theMap, keysPart, childsPart, this.isEndNode, move);
                // The parent's own insertHere may split the parent in turn, which is how splits
                // climb the tree.
                this.parent.insertHere(keysPart[0], tn, this.indInParent + 1);
                if (keyPos < this.numberOfChildren)
                {
                    this.insertNode(key, value, keyPos);
                }
                else
                {
                    tn.insertNode(key, value, keyPos - this.numberOfChildren);
                }
            }

            /// <summary>
            /// Used when a full node would receive the pair past its last slot, as with
            /// ever-increasing keys: instead of splitting, a new sibling holding just this pair is
            /// added after this node, which stays full.
            /// </summary>
            private TopNode insertWithCreateNewNode(object key, object value)
            {
                if (this.parent == null)
                {
                    this.parent = new TopNode(this.theMap, false);
                    this.parent.insertHere(this.keys[0], this, 0);
                    this.theMap.TheTopNode = this.parent;
                }

                TopNode newNode = new TopNode(this.theMap, this.isEndNode);
                this.parent.insertHere(key, newNode, this.indInParent + 1);
                newNode.insertNode(key, value, 0);
                return newNode;
            }

            /// <summary>
            /// Position 50 in a full node means appending, which opens a new sibling, while any
            /// earlier position splits the node; both paths return null.
            /// </summary>
            internal object insertHere(object key, object value, int keyPos)
            {
                if (numberOfChildren < maxNumberOfChildren)
                {
                    insertNode(key, value, keyPos);
                    return null;
                }
                else
                {
                    //create new node and insert it in parent.
                    if (keyPos < maxNumberOfChildren)
                        insertWithMoveApart(key, value, keyPos);
                    else
                        insertWithCreateNewNode(key, value);
                    return null;
                }
            }

            /// <summary>
            /// Overwrites one slot and returns the previous value; at position 0 the new key is
            /// also pushed into the ancestors' copies of the first key.
            /// </summary>
            internal object setNode(object key, object value, int position)   //has side effect: set parent keys
            {
                keys[position] = key;
                object oldValue = childNodes[position];
                childNodes[position] = value;
                //updating parent key
                if (position == 0 && this.parent != null)
                {
                    this.parent.updateKey(key, indInParent);
                }

                return oldValue;
            }

            /// <summary>
            /// Shifts everything from insPos one slot right within the fixed arrays; the copy drops
            /// the last slot, so the caller ensures that slot is free.
            /// </summary>
            internal bool insertNode(object key, object value, int insPos)	//has side effect: set parent keys
            {
                Array.Copy(keys, insPos, keys, insPos + 1, keys.Length - (insPos + 1));
                Array.Copy(childNodes, insPos, childNodes, insPos + 1, childNodes.Length - (insPos + 1));
                keys[insPos] = key;
                childNodes[insPos] = value;
                numberOfChildren++;
                //updating ind in parent:
                if (!isEndNode)
                {
                    // Shifted children get their new index, since their positions in this node
                    // changed.
                    for (int i = insPos; i < numberOfChildren; i++)
                    {
                        ((TopNode)childNodes[i]).indInParent = i;
                    }
                }
                //updating new childs parent:
                if (value is TopNode)
                    ((TopNode)value).parent = this;
                //updating parent key
                if (insPos == 0 && this.parent != null)
                    this.parent.updateKey(key, indInParent);
                return true;
            }

            /// <summary>
            /// Returns the next sibling when both fit together within minNumberForConcat entries,
            /// e.g. 20 and 13; a node that is its parent's last child has no next sibling to merge.
            /// </summary>
            private TopNode checkConcat()
            {
                if (this.parent != null)
                    if (this.indInParent < this.parent.numberOfChildren - 1)
                    {
                        TopNode nextNode = (TopNode)this.parent.childNodes[indInParent + 1];
                        if (nextNode != null)
                            if (this.numberOfChildren + nextNode.numberOfChildren <= minNumberForConcat)
                            {
                                return nextNode;
                            }
                    }
                return null;
            }

            internal object removeNode(int keyPos)	//has side effects
            {
                object ret = this.childNodes[keyPos];
                // A removed first entry means the parent's key for this node must become the
                // current second key.
                if (keyPos == 0 && this.parent != null)
                    this.parent.updateKey(keys[1], indInParent);	//updating parent key
                arrayRemoveNode(keyPos);
                // An emptied node is removed from its parent, which can empty and remove the
                // parent in turn; an emptied root turns back into a leaf.
                if (numberOfChildren == 0)
                {
                    if (parent != null)
                        parent.removeNode(indInParent);
                    else
                        isEndNode = true;
                    return ret;
                }
                TopNode tn;
                // Merges the next sibling into this node and removes the sibling from the parent,
                // repeating while the combined size stays within minNumberForConcat.
                while ((tn = checkConcat()) != null)
                {
                    concatWithNode(tn);
                    if (tn.parent != null)
                        tn.parent.removeNode(tn.indInParent);
                }
                return ret;
            }

            /// <summary>
            /// Shifts entries after keyPos one slot left, clears the freed last slot, and renumbers
            /// the shifted children of an inner node.
            /// </summary>
            private int arrayRemoveNode(int keyPos)
            {
                Array.Copy(keys, keyPos + 1, keys, keyPos, keys.Length - (keyPos + 1));
                Array.Copy(childNodes, keyPos + 1, childNodes, keyPos, childNodes.Length - (keyPos + 1));
                keys[numberOfChildren - 1] = null;
                childNodes[numberOfChildren - 1] = null;
                numberOfChildren--;
                if (!isEndNode)
                {
                    for (int i = keyPos; i < numberOfChildren; i++)
                    {
                        ((TopNode)childNodes[i]).indInParent = i;
                    }
                }
                return numberOfChildren;
            }

            /// <summary>
            /// Appends tn's entries after this node's and adopts tn's children, while the caller
            /// removes tn from the parent; the merged count is at most minNumberForConcat, so it
            /// fits in the 50 slots.
            /// </summary>
            private int concatWithNode(TopNode tn)	//has side effects
            {
                Array.Copy(tn.keys, 0, keys, numberOfChildren, tn.numberOfChildren);
                Array.Copy(tn.childNodes, 0, childNodes, numberOfChildren, tn.numberOfChildren);
                //updating ind in parent:
                if (!isEndNode)
                {
                    for (int i = numberOfChildren; i < numberOfChildren + tn.numberOfChildren; i++)
                    {
                        ((TopNode)childNodes[i]).indInParent = i;
                        ((TopNode)childNodes[i]).parent = this;
                    }
                }
                numberOfChildren += tn.numberOfChildren;
                return numberOfChildren;
            }

            private object[] moveApart(object[] arr, int pointOfPart, bool pIsEndNode)
            {// moves elements from point of move to end of arr
                // to the new array with maxNumberOfChildren length
                // and sets nulls to them in arr
                // has side effect: updates indexes in childs if they are not a endNode
                if (pointOfPart >= arr.Length)
                    throw new Exception("moveApart(...) can't be");

                object[] ret = new object[maxNumberOfChildren];
                // arr.Length - pointOfPart entries are copied, e.g. 25 of 50 for a split at 25.
                Array.Copy(arr, pointOfPart, ret, 0, arr.Length - (pointOfPart + 1 - 1));
                if (ret[0] is TopNode)
                {
                    for (int i = 0; i < arr.Length - (pointOfPart + 1 - 1); i++)
                    {
                        ((TopNode)ret[i]).indInParent = i;
                    }
                }
                for (int i = pointOfPart; i < arr.Length; i++)
                    arr[i] = null;
                return ret;
            }

            private object[] moveApartKeys(object[] arr, int pointOfPart, bool pIsEndNode)
            {// moves elements from point of move to end of arr, to the new array with maxNumberOfChildren length and sets nulls to them in arr
                if (pointOfPart >= arr.Length)
                    throw new Exception("moveApart(...) can't be");

                object[] ret = new object[maxNumberOfChildren];
                Array.Copy(arr, pointOfPart, ret, 0, arr.Length - (pointOfPart + 1 - 1));
                for (int i = pointOfPart; i < arr.Length; i++)
                    arr[i] = null;
                return ret;
            }

            /// <summary>
            /// Only a change at index 0 reaches the grandparent, since only that key is the
            /// parent's copy of this node's first key.
            /// </summary>
            private void updateKey(object newKey, int keyPos)	//has side effects
            {
                keys[keyPos] = newKey;

                //now if necessary, recursively update parent:
                if (keyPos == 0 && parent != null)
                {
                    parent.updateKey(newKey, indInParent);
                }
            }

            /// <summary>
            /// Returns the node right after this one at the same depth: the next sibling, or else
            /// the first child of the parent's next node; null past the last node.
            /// </summary>
            internal TopNode getNextNode()
            {
                if (this.parent == null) return null;
                if (this.indInParent + 1 < this.parent.numberOfChildren)
                {
                    return (TopNode)parent.childNodes[indInParent + 1];
                }
                else
                {
                    TopNode prn = this.parent.getNextNode();
                    if (prn == null) return null;
                    return (TopNode)prn.childNodes[0];
                }
            }

            /// <summary>
            /// Returns the node right before this one at the same depth: the previous sibling, or
            /// else the last child of the parent's previous node; null before the first node.
            /// </summary>
            internal TopNode getPrevNode()
            {
                if (this.parent == null) return null;
                if (this.indInParent > 0)
                {
                    return (TopNode)parent.childNodes[indInParent - 1];
                }
                else
                {
                    TopNode prn = this.parent.getPrevNode();
                    if (prn == null) return null;
                    return (TopNode)prn.childNodes[prn.numberOfChildren - 1];
                }
            }


        }  //end of class TopNode



		//------------------------------------------------------------------------------
		//      Enumerator
		//------------------------------------------------------------------------------
        public class Enumerator : IDictionaryEnumerator
        {
            private TreeMap theMap;

            // !position of key-value pair in the map:
            internal TopNode CurrentTN; //which node we are in, allways in EndNode
            /// <summary>
            /// Index within CurrentTN; meaningful only while CurrentTN is set.
            /// </summary>
            internal int InxInCurrentTN;
            /// <summary>
            /// Copy of the map's change counter taken at Reset; each move compares it with the
            /// map's current counter.
            /// </summary>
            internal int MapCRC;		//for checking consistency

            /// <summary>
            /// Key and value are copied out by Set, so reading them does not touch the tree.
            /// </summary>
            internal object ValueObject;
            internal object KeyObject;

            #region IDictionaryEnumerator Members

            public object Current
            {
                get { return Entry; }
            }

            public object Key
            {
                get { return KeyObject; }
            }

            public object Value
            {
                get { return ValueObject; }
            }

            public System.Collections.DictionaryEntry Entry
            {
                // Built fresh from the cached key and value on each read.
                get { return new System.Collections.DictionaryEntry(KeyObject, ValueObject); }
            }

            #endregion

            //default access
            internal Enumerator(TreeMap map)  //must denote the list (list must be specified)
            {
                if (map == null) throw new ArgumentNullException();
                theMap = map;
                // Starts before the first pair, with the map's current change counter.
                Reset();
            }

            //puts the enumerator to "initial" state
            public void Reset()
            {
                // A null CurrentTN marks the position before the first pair, which getNext and
                // getPrev treat as starting from the first or the last pair.
                CurrentTN = null;
                InxInCurrentTN = 0;
                ValueObject = null;
                KeyObject = null;
                MapCRC = theMap.MapCRC;
            }

            //internal only! (from the map), for example: used in get
            internal void Set(TopNode node, int inx)
            {
                // Caches the key and value from the leaf slot; no change check happens here.
                this.CurrentTN = node;
                this.InxInCurrentTN = inx;
                this.ValueObject = node.childNodes[inx];
                this.KeyObject = node.keys[inx];
            }

            //get:
            public bool GetFirst()
            {
                // Moves return false on an empty map or past either end, leaving the cursor on the
                // last valid pair.
                CheckValidity();
                return theMap.getFirst(this);
            }

            public bool MoveNext()
            {
                CheckValidity();
                return theMap.getNext(this);
            }

            public bool GetLast()
            {
                CheckValidity();
                return theMap.getLast(this);
            }

            public bool MovePrev()
            {
                CheckValidity();
                return theMap.getPrev(this);
            }

            /// <summary>
            /// Throws InvalidOperationException once the map's counter differs from the snapshot;
            /// Reset takes a new snapshot and makes the enumerator usable again.
            /// </summary>
            private void CheckValidity()
            {
                if (MapCRC != theMap.MapCRC)
                    throw new InvalidOperationException("TreeMap was changed since creation of enumerator and is now invalid");
            }

        } // end of class enumerator
	}

    /// <summary>
    /// Orders keys by ordinal character codes; both arguments are cast to String, so non-string
    /// keys make it throw InvalidCastException.
    /// </summary>
    [Serializable()]
    public class StringComparator : Comparator
    {
        public StringComparator()
        {
        }
        public virtual int compare(object o1, object o2)
        {
            return String.CompareOrdinal((String)o1, (String)o2);
        }


    }
}
