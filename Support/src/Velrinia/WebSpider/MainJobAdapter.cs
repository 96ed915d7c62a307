/*
 * Keeps an ordered list of crawl jobs alongside a per-job statistics list and a per-job set of
 * parsed link strings. Entry i of each list belongs to job i, and a current-job index that starts
 * at -1 selects the active entry. Callers add jobs, then step through them with NextJob or
 * AdvanceJobIndex, calling Recalculate so the statistics and link set for the current position
 * exist. Link-set reads and writes take syncRoot, while index moves lock the adapter itself. After
 * deserialization the stored ArrayLists are copied into typed lists. SaveState, ResolveJobs and
 * RestoreState turn jobs into JobLocation objects and link sets into entries, then back again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;

using Support;
using Velrinia.WebSpider;

namespace Velrinia.WebSpider
{
    
    /// <summary>
    /// Serializable, so the ArrayList fields and currentJobIndex persist. The typed lists and the
    /// lock object are NonSerialized and are rebuilt in OnDeserialization.
    /// </summary>
    [Serializable]
    public class MainJobAdapter : IDeserializationCallback
    {
        

        /// <summary>
        /// Position of the active job, where -1 means none has started. AdvanceJobIndex can push it
        /// to the job count, one past the end, so readers check it against each list's Count.
        /// </summary>
        protected int currentJobIndex;

        /// <summary>
        /// Stored forms of the job, statistics and link-history lists; in this class they are read
        /// only in OnDeserialization to fill the typed lists.
        /// </summary>
        protected ArrayList mainJobList;
        protected ArrayList mainJobStatisticsList;// array of MainJobStatistics()
        
        
        /// <summary>
        /// Guards adding, removing and testing strings in the link sets. It is not serialized, so
        /// OnDeserialization recreates it before any lock uses it.
        /// </summary>
        [NonSerialized]
        internal object syncRoot = new object();

        protected ArrayList mainJobParsedLinkHistoryList;
        
        
        

        /// <summary>
        /// __jl holds the jobs, __sl the statistics and parsedLinkSets the link sets, all aligned
        /// by position. __jLocs and __hml are filled by SaveState and dropped by ClearState or
        /// RestoreState.
        /// </summary>
        [NonSerialized]
		private IList<JobType> __jl;
        [NonSerialized]
		private IList<JobLocation> __jLocs;

        [NonSerialized]
		private IList<MainJobStatistics> __sl;
        [NonSerialized]
		private IList<LinkHistoryEntry> __hml;
        [NonSerialized]
		internal IList<HashSet<string>> parsedLinkSets;

        public object tag;
        
        /// <summary>
        /// Runs after the object graph is deserialized. If a stored list is null, its typed list is
        /// not created here, which is why JobCount and ToJobArray check __jl for null.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            HashSet<string> hs;
            
            syncRoot = new object();
            
    		if (mainJobList != null)
    		{
                __jl = new List<JobType>();
		    
		    	foreach (JobType __j_ in mainJobList)
                {
                    __jl.Add(__j_);
                }
		    }
            
    		if (mainJobStatisticsList != null)
    		{
                __sl = new List<MainJobStatistics>();
                
                foreach (MainJobStatistics jobstatistic in mainJobStatisticsList)
                {
                    __sl.Add(jobstatistic);
                }
            }
			
    		if (mainJobParsedLinkHistoryList != null)
    		{
                parsedLinkSets = new List<HashSet<string>>();

                foreach (Hashtable ht in mainJobParsedLinkHistoryList)
                {
                    hs = new HashSet<string>();
                    if (ht != null)
                    {
                        // A Hashtable restores its entries in its own OnDeserialization, and
                        // callback order between objects is not fixed, so this runs before Keys is
                        // read.
                        ht.OnDeserialization(sender);
                        if (ht.Keys != null)
                        {
                            foreach (string link in ht.Keys)
                            {
                                hs.Add(link);
                            }
                        }
                    }
                    // Added even when the stored table was null, keeping one set per stored
                    // position.
                    parsedLinkSets.Add(hs);
                }
			}
        }
        
        /// <summary>
        /// Captures each job as a JobLocation, or null when its queue is null, and wraps each link
        /// set in a LinkHistoryEntry that shares the same HashSet instance. When a list is empty,
        /// the previous __jLocs or __hml is left as it was.
        /// </summary>
        public void SaveState()
        {
            JobType _t;
            JobLocation _s;

            if (__jl != null && __jl.Count > 0)
            {
				__jLocs = new List<JobLocation>();
                
                foreach (JobType _tt in __jl)
                {
                    _t = _tt;
                    if (_t.queue == null)
                    {
                        _s = null;
                    }
                    else
                    {
                        _s = new JobLocation(_t);
                    }
                    // The null is still added so index i of __jLocs keeps matching index i of
                    // __jl, which ResolveJobs relies on.
                    __jLocs.Add(_s);
                }    
            }
            if (parsedLinkSets != null && parsedLinkSets.Count > 0)
            {
				__hml = new List<LinkHistoryEntry>();

                foreach (HashSet<string> _hs in parsedLinkSets)
                {
                    __hml.Add(new LinkHistoryEntry(_hs));
                }
            }
            
        }
        public void ClearState()
        {
			if (__jLocs != null)
			{
				__jLocs.Clear();
			}
            __jLocs = null;

			if (__hml != null)
			{
				__hml.Clear();
			}
            __hml = null;
        }
        
        /// <summary>
        /// Swaps each job for the one the context finds at its saved location, matched by index, so
        /// SaveState must have run on the same job list. A null result keeps the existing job. With
        /// three saved locations and a null for the second, only entries 0 and 2 change.
        /// </summary>
        internal void ResolveJobs(ProjectContext _ctx)
        {
            int _pi;
            JobType _j;
            JobLocation _jl;
            
			if (__jLocs != null
				&& __jLocs.Count > 0)
			{
        		for (_pi = 0; _pi < __jLocs.Count; _pi++)
                {
                    _jl = __jLocs[_pi];
                    _j = _ctx.GetJobAtPosition(_jl);
                    if (_j != null)
						__jl[_pi] = _j;
                }
        	}
        }

        /// <summary>
        /// Rebuilds parsedLinkSets by casting each entry's links back to HashSet, then discards the
        /// entries. Nothing changes when SaveState captured no sets.
        /// </summary>
        public void RestoreState()
        {
			if (__hml != null
				&& __hml.Count > 0)
			{
        		parsedLinkSets = new List<HashSet<string>>();
				foreach (LinkHistoryEntry _hml in __hml)
				{
					parsedLinkSets.Add((HashSet<string>)_hml.links);
				}
				__hml.Clear();
				__hml = null;
			}
        }

		public MainJobAdapter()
		{
			// With -1 as the start, NextJob returns job 0 first.
			currentJobIndex = -1;

			__jl = new List<JobType>();
            __jLocs = new List<JobLocation>();

			__sl = new List<MainJobStatistics>();
			
			parsedLinkSets = new List<HashSet<string>>();
		}

		public void AddJob(JobType j)
		{
			__jl.Add(j);
		}

		/// <summary>
		/// Adds a fresh statistics object when the current index has none, and when _f is true also
		/// a fresh link set. Each add appends, so it lands at the current index only when the list
		/// is exactly that long. For example, index 2 with two statistics entries gets the new one
		/// at position 2.
		/// </summary>
		public void Recalculate(bool _f)
		{
			lock (this)
			{
				if (GetCurrentStatistics() == null)
				{
					__sl.Add( new MainJobStatistics() );
				}

				if (!_f)
				{
					return;
				}
	
				if (GetCurrentLinkSet() == null)
				{
					parsedLinkSets.Add( new HashSet<string>() );
				}
			}
		}

		public void RecalculateAll()
		{
			Recalculate( true );
		}
		
		/// <summary>
		/// Removes the job with the matching trimmed URL, plus its statistics and link set when
		/// they exist, keeping the lists aligned. A removal at or before the current index lowers
		/// the index by one. Removing job 1 while on job 3 leaves the index at 2, still on the same
		/// job.
		/// </summary>
		public void RemoveJob(string _url)
		{
		    int _js;
			lock (this)
			{
				_js = IndexOfUrl(_url);
				if (_js != -1)
				{
					__jl.RemoveAt(_js);
					if (_js < __sl.Count)
					{
						__sl.RemoveAt( _js );
					}
					if (_js < parsedLinkSets.Count)
					{
						parsedLinkSets.RemoveAt( _js );
					}
					
					if (_js <= currentJobIndex)
					{
						currentJobIndex--;
					}
				}
			}
		}

		/// <summary>
		/// Linear, case-sensitive comparison of trimmed URLs that returns the first match or -1.
		/// Trim throws when _url or a job URL is null.
		/// </summary>
		protected int IndexOfUrl(string _url)
		{
		    int js;
			_url = _url.Trim();
			for (js = 0; js < __jl.Count; js++)
			{
				if ((__jl[js]).url.Trim().Equals(_url))
				{
					return js;
				}
			}
			return -1;
		}
    
		public int IndexOfJob(JobType _jct)
		{
			return __jl.IndexOf( _jct );
		}

		public void ClearAll()
		{
			__jl.Clear();
			__sl.Clear();
			parsedLinkSets.Clear();
			currentJobIndex = -1;
		}

		public JobType FindJob(string _url)
		{
		    int js = IndexOfUrl(_url);
			if (js == -1)
			{
				return null;
			}
			return __jl[js];
		}

		public JobType B(string _url)
		{
			return FindJob(_url);
		}

		/// <summary>
		/// Returns a new array, so changing it leaves the job list untouched. The result is null
		/// when the job list was never created.
		/// </summary>
		public JobType[] ToJobArray()
		{
			JobType[] _jc;
			int _j;
			
			if (__jl == null)
			{
				return null;
			}

			_jc = new JobType[ __jl.Count ];

			for (_j = 0; _j < __jl.Count; _j++)
			{
				_jc[_j] = __jl[_j];
			}
            
			return _jc;
		}

		/// <summary>
		/// Gives null rather than an empty array when there are no jobs.
		/// </summary>
		public string[] GetUrls()
		{
            string[] temp;
			int i;
			
			if (__jl.Count <= 0)
			{
				return null;
			}

			temp = new string[ __jl.Count ];
		    
			for (i = 0; i < __jl.Count; i++)
		    {
        		temp[i] = (__jl[i]).url;
		    }

    		return temp;
		}
        
		public int JobCount()
		{
			if (__jl == null)
			{
				return 0;
			}

			return __jl.Count;
		}

		public int C()
		{
			return JobCount();
		}

		public int Ni()
		{
			return JobCount();
		}

		public int GetJobCount()
		{
			return JobCount();
		}

		public JobType[] J()
		{
			return ToJobArray();
		}

		public JobType[] GetJobs()
		{
			return ToJobArray();
		}

		public string[] L()
		{
			return GetUrls();
		}

		/// <summary>
		/// Lists the URLs of jobs up to and including the current one, capped at the job count
		/// because the index may sit one past the end. Index 1 with five jobs gives the first two
		/// URLs.
		/// </summary>
		public string[] GetProcessedUrls()
		{
			string[] _ca;
			int i;
			
			if (currentJobIndex == -1)
			{
				return null;
			}

			_ca = new string[Math.Min(currentJobIndex + 1, __jl.Count)];

			for (i = 0; i < _ca.Length; i++)
			{
				_ca[i] = __jl[i].url;
			}

			return _ca;
		}
		
		public JobType GetCurrentJob()
		{
			if (currentJobIndex == -1)
			{
				return null;
			}

			if (currentJobIndex >= __jl.Count)
			{
				return null;
			}

			return __jl[currentJobIndex] ;
		}

		/// <summary>
		/// The statistics list can be shorter than the job list until Recalculate runs for this
		/// index, so the bounds check returns null instead of throwing.
		/// </summary>
		public MainJobStatistics GetCurrentStatistics()
		{
			if (currentJobIndex == -1)
			{
				return null;
			}

			if (currentJobIndex >= __sl.Count)
			{
				return null;
			}

			return __sl[currentJobIndex];
		}

		/// <summary>
		/// Rewinds to before the first job and clears per-job data in place. Jobs, statistics
		/// objects and link sets are kept, so positions stay aligned.
		/// </summary>
		public void ResetStatistics()
		{
			currentJobIndex = -1;

			foreach (JobType _t in __jl)
			{
				if (_t is Job2)
				{
					(_t as Job2).lastModified = null;
				}
			}

			foreach (MainJobStatistics jobStatistics in __sl)
			{
				jobStatistics.Reset();
			}
			
			foreach (HashSet<string> hs in parsedLinkSets)
			{
				hs.Clear();
			}
		}

		/// <summary>
		/// An index past the end is pulled back to the last job. Statistics and the link set are
		/// cleared only when they exist for that position.
		/// </summary>
		public void ClearCurrentJobData()
		{
			if (currentJobIndex == -1)
			{
				return;
			}

			if (GetCurrentJob() is Job2)
			{
				(GetCurrentJob() as Job2).lastModified = null;
			}

			if (currentJobIndex >= __jl.Count)
			{
				currentJobIndex = __jl.Count - 1;
			}

			GetCurrentStatistics()?.Reset();
			GetCurrentLinkSet()?.Clear();
		}

		/// <summary>
		/// With the flag set, walks j's tree node up to the root and returns the job in the root's
		/// Tag when this adapter holds it, throwing if the root has no tag. Otherwise it normalizes
		/// j's URL and returns the first job whose link set contains it, so this matches only if
		/// the sets hold normalized URLs.
		/// </summary>
		public JobType FindJobByLink(JobType j, bool _b_testUsingObjectReference)
		{
		    TreeNode _tn;
		    int _jp;
		    HashSet<string> passed_history;
		    string _url;
			
			if (_b_testUsingObjectReference)
			{
				if (null == j)
				{
					return null;
				}

				if (j.treeNode == null)
				{
					return null;
				}

				_tn = j.treeNode;

				while (_tn.Parent != null)
				{
					_tn = _tn.Parent;
				}

				if (_tn.Tag == null)
				{
					throw new Exception(FlatStyleApplier.DecryptCachedString(null, typeof(Support.FtpWebRequest), 1198586524, 3));
				}

				if (this.IndexOfJob((JobType)_tn.Tag) != -1)
				{
					return (JobType)_tn.Tag;
				}

				return null;
			}

			for (_jp = 0; _jp < parsedLinkSets.Count; _jp++)
			{
	            passed_history = parsedLinkSets[_jp];
	            
	            _url = CrawlSession2.NormalizeUrl(j.url);

	            // Check if this job had the that URL in its history
	            //
				if (ContainsLink(passed_history, ref _url))
				{
					return __jl[_jp];
				}
			}

			return null;
		}

		/// <summary>
		/// Moves to the next job and returns it, or returns null at the last one. IsLastJob is true
		/// while another job follows the current index.
		/// </summary>
		public JobType NextJob()
		{
			JobType _j;
			lock (this)
			{
				if (IsLastJob())
				{
					currentJobIndex++;
				
					_j = __jl[currentJobIndex];
				}
				else
				{
					_j = null;
				}
			}
			return _j;
			
		}
		
		/// <summary>
		/// Unlike NextJob, this can move the index up to the job count, where the current-item
		/// getters return null.
		/// </summary>
		public void AdvanceJobIndex()
		{
			lock (this)
			{
                if (currentJobIndex < __jl.Count)
                {
				    currentJobIndex++;
                }
			}
		}
	
		public void MoveBack()
		{
			lock (this)
			{
                // The index never goes below -1.
                if (currentJobIndex > -1)
                {
                    currentJobIndex--;
				}
			}
		}

		/// <summary>
		/// True while currentJobIndex is below Count - 1. With three jobs it is true at -1, 0 and 1
		/// and false at 2.
		/// </summary>
		public bool IsLastJob()
		{
			bool _b;
			lock (this)
			{
				if (currentJobIndex < __jl.Count - 1)
				{
					_b = true;
				}
				else
				{
					_b = false;
				}
			}

			return _b;
		}

		public bool ContainsUrl(string _url)
		{
			if (IndexOfUrl(_url) != -1)
			{
				return true;
			}

			return false;
		}
		
		public bool ContainsJob(JobType j)
		{
			if (__jl.Contains(j))
			{
				return true;
			}

			return false;
		}

		public bool Contains(JobType j)
		{
			return ContainsJob(j);
		}

		/// <summary>
		/// Replaces the job at the same position, so the new job inherits its statistics and link
		/// set. Returns false with no change if either argument is null or the old job is absent.
		/// </summary>
		public bool ReplaceJob(JobType _jtOld, JobType _jtNew)
		{
		    int i;
			if (_jtOld == null)
			{
				return false;
			}

			if (_jtNew == null)
			{
				return false;
			}

			if (!ContainsJob(_jtOld))
			{
				return false;
			}

			i = __jl.IndexOf(_jtOld);

			__jl.RemoveAt(i);

			__jl.Insert(i, _jtNew);

			return true;
		}

		public TimeSpan GetOriginalStartTime()
		{
			return GetTotalElapsed();
		}

		/// <summary>
		/// Sums every statistics entry, including ones zeroed by ResetStatistics; an empty list
		/// gives zero. The byte totals below work the same way.
		/// </summary>
		public TimeSpan GetTotalElapsed()
		{
			TimeSpan _ts = new TimeSpan(0, 0, 0);
			
			foreach (MainJobStatistics _ms in __sl)
			{
				_ts = _ms.totalElapsedTime + _ts;
			}
			
			return _ts;
		}
		
		public long GetTotalBytesRead()
		{
			long _rh = 0;
			
			foreach (MainJobStatistics _ms in __sl)
			{
				_rh += _ms.totalBytesRead;
			}
			
			return _rh;
		}
		
		public long GetTotalParsedBytes()
		{
			long _rh = 0;
			
			foreach (MainJobStatistics _ms in __sl)
			{
				_rh += _ms.totalCompletedParsingBytes;
			}
			
			return _rh;
		}
		
		public long GetTotalDownloadBytes()
		{
			long _rh = 0;
			
			foreach (MainJobStatistics _ms in __sl)
			{
				_rh += _ms.totalCompletedDownloadBytes;
			}
			
			return _rh;
		}

		public HashSet<string> GetCurrentLinkSet()
		{
			if (currentJobIndex == -1)
			{
				return null;
			}

			if (currentJobIndex >= parsedLinkSets.Count)
			{
				return null;
			}

			return parsedLinkSets[currentJobIndex];
		}

		/// <summary>
		/// Indexes parsedLinkSets directly, so it throws when there is no current job or its set
		/// was never created; GetCurrentLinkSet is the checked form. AddCurrentLink and
		/// RemoveCurrentLink behave the same way.
		/// </summary>
		public bool CurrentLinksContain(ref string _url)
		{
			HashSet<string> _hs = parsedLinkSets[currentJobIndex];

			bool _b;
			lock (syncRoot)
			{
				_b = _hs.Contains(_url);
			}
			return _b;
		}

		/// <summary>
		/// Holds syncRoot for the whole scan, so no set can change partway through.
		/// </summary>
		public bool AnyLinkSetContains(ref string _url)
		{
			lock (syncRoot)
			{
				foreach (HashSet<string> _hs in parsedLinkSets)
				{
					if (_hs.Contains(_url))
					{
						return true;
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Takes no lock, unlike the instance lookups.
		/// </summary>
		public static bool ContainsLink(HashSet<string> _hs, ref string _url)
		{
			return _hs.Contains(_url);
		}

		public void AddLink(HashSet<string> _hs, ref string _url)
		{
			lock (syncRoot)
			{
				_hs.Add(_url);
			}
		}
		internal void AddLinkSet(HashSet<string> _hs)
		{
			if (parsedLinkSets == null)
			{
				parsedLinkSets = new List<HashSet<string>>();
			}
			parsedLinkSets.Add(_hs);
		}
		/// <summary>
		/// Creates the list when deserialization left it null and gives position 0 a set when it is
		/// empty, then returns that set.
		/// </summary>
		internal HashSet<string> GetOrCreateFirstLinkSet()
		{
			if (parsedLinkSets == null)
			{
				parsedLinkSets = new List<HashSet<string>>();
			}
			if (parsedLinkSets.Count == 0)
			{
				parsedLinkSets.Add(new HashSet<string>());
			}
				
			return parsedLinkSets[0];
		}
		
		public void AddCurrentLink(ref string _url)
		{
			HashSet<string> _hs = parsedLinkSets[currentJobIndex];
			
			lock (syncRoot)
			{
				_hs.Add( _url);
			}
		}
		
		/// <summary>
		/// Picks the set by the job's position. A job not in the list gives index -1, and the
		/// indexer then throws.
		/// </summary>
		public void AddLinkFor(ref string _url, JobType _j)
		{
			HashSet<string> _hs = parsedLinkSets[IndexOfJob(_j)];
			
			lock (syncRoot)
			{
				_hs.Add(_url);
			}
		}

		public void RemoveCurrentLink(ref string _url)
		{
			HashSet<string> _hs = parsedLinkSets[currentJobIndex];
			
			lock (syncRoot)
			{
				_hs.Remove( _url );
			}
		}
		
		/// <summary>
		/// A job past the end of parsedLinkSets gets a new empty set that is not stored, so
		/// RemoveLinkFor on it has no lasting effect. A job not in the list yields -1, which passes
		/// the check and makes the indexer throw.
		/// </summary>
		public HashSet<string> GetLinkSet(JobType _j)
		{
		    int ndx;
			
			ndx = IndexOfJob(_j);
			
			// an address that has not started yet has no links
			return ndx < parsedLinkSets.Count ? parsedLinkSets[ndx] : new HashSet<string>();
		}

		public void RemoveLinkFor( ref string _url, JobType _j)
		{
			
			HashSet<string> _hs = GetLinkSet(_j);
			
			lock (syncRoot)
			{
				_hs.Remove( _url );
			}
		}

		public void ClearLinkSet( JobType _j)
		{
			HashSet<string> _hs = parsedLinkSets[IndexOfJob(_j)];
			
			lock (syncRoot)
			{
				_hs.Clear();
			}
		}
		
		/// <summary>
		/// Takes syncRoot once per set, so other threads can act on the sets between clears.
		/// </summary>
		public void ClearAllLinkSets()
		{
			if (parsedLinkSets == null)
			{
				return;
			}
			
			foreach (HashSet<string> _hs in parsedLinkSets)
			{
				lock (syncRoot)
				{
					_hs.Clear();
				}
			}
		}

        /// <summary>
        /// Holds a link collection between SaveState and RestoreState. RestoreState casts links to
        /// HashSet, and both constructors store one, so the cast holds.
        /// </summary>
        internal sealed class LinkHistoryEntry
        {
            public ICollection<string> links;

            public LinkHistoryEntry()
            {
                links = new HashSet<string>();
            }
            public LinkHistoryEntry(HashSet<string> _h)
            {
                links = _h;
            }
        }
    }
    
}
