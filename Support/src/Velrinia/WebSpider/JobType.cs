using System;

namespace Velrinia.WebSpider
{
	[Serializable]
	public abstract class JobType: ICloneable
	{
		public short level;//link level
		public string url;//url to be retrieved
		public int size;//size of the resource
		public string description;//link description
		/// <summary>
		/// Not serialized, so this is null after deserialization and must be reattached.
		/// </summary>
		[NonSerialized]
		public System.Windows.Forms.TreeNode treeNode;//treenode of the link
		/// <summary>
		/// previous, next and queue are serialized, so serializing one job carries its linked
		/// neighbours and queue along.
		/// </summary>
		public JobType previous;//previous Linktype
		public JobType next;//next Linktype
		public JobQueue queue;//job queue that this linktype belongs to
		[NonSerialized]
		internal uint SortOrder=0;

		public abstract object Clone();
		/// <summary>
		/// Method to clear the links to the queue, the neighbours and the tree node
		/// </summary>
		public virtual void ClearLinks()
		{
			this.previous=null;
			this.next=null;
			this.queue=null;
			this.treeNode=null;
		}

		/// <summary>
		/// Method to copy properties from a source object
		/// </summary>
		/// <param name="link"></param>
		public virtual void CopyFrom(JobType link)
		{
			this.description=link.description;
			this.level=link.level;
			// Neighbours and queue are shared with the source, but the neighbours still point at
			// the source, not at this object.
			this.next=link.next;
			this.previous=link.previous;
			this.queue=link.queue;
			this.size=link.size;
			this.treeNode=link.treeNode;
			this.url=link.url;
		}

		/// <summary>
		/// Checks to see if the job can be run given the status of its queue
		/// </summary>
		/// <returns></returns>
		public virtual bool IsRunnable()
		{
			// A job without a queue is never runnable, and queue statuses 10, 13 and 14 block it.
			if(this.queue==null)
				return false;

			if(this.queue.jobStatus==10)
				return false;

			if(this.queue.jobStatus==14)
				return false;

			if(this.queue.jobStatus==13)
				return false;

			return true;
		}

		/// <summary>
		/// Checks to see if the job is active in its queue
		/// </summary>
		/// <returns></returns>
		public virtual bool IsActiveInQueue()
		{
			if(this.queue==null)
				return false;

			if(this.queue.jobStatus!=11)
				return false;

			// Only a Job2 counts as active, and only while its queue status is 11.
			return this is Job2;
		}
	}

	[Serializable]
	public class Job: JobType
	{
		/// <summary>
		/// Constructor to create a link given certain information
		/// </summary>
		/// <param name="level"></param>
		/// <param name="url"></param>
		/// <param name="description"></param>
		/// <param name="treeNode"></param>
		public Job(short level, string url, string description, System.Windows.Forms.TreeNode treeNode)
		{
			this.level=level;
			this.url=url;
			this.size=-1;
			// Null, or a value equal to Consts.Job.TempPagingPath, leaves description null.
			if(description!=null && !System.String.Equals(description, Consts.Job.TempPagingPath))
				this.description=description;
			this.treeNode=treeNode;
			this.previous=null;
			this.next=null;
			this.queue=null;
		}

		public Job()
		{
		}

		/// <summary>
		/// Method to clone an object
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// Shallow copy: the clone shares the tree node, neighbours and queue but is not itself
			// linked into them.
			Job x=new Job(this.level, this.url, this.description, this.treeNode);
			x.size=this.size;
			x.previous=this.previous;
			x.next=this.next;
			x.queue=this.queue;

			return x;
		}
	}

	[Serializable]
	public class RetryJob: Job
	{
		public string savePath;//savePath during the download
		/// <summary>
		/// Constructor to create a RetryLink given a link and a savePath
		/// </summary>
		/// <param name="link"></param>
		/// <param name="savePath"></param>
		protected RetryJob(JobType job, string savePath, ProjectContext context, bool callActualDelete)
		{
			this.CopyFrom(job);
			this.savePath=savePath;

			// With false, this only builds a detached copy, leaving tree, queue and adapter
			// untouched.
			if(callActualDelete)
			{
				if(this.treeNode!=null)
					this.treeNode.Tag=this;
				// Without a queue, the replaced job is unlinked instead.
				if(job.queue!=null)
					job.queue.ReplaceItem(job, (JobType)this);
				else
					job.ClearLinks();

				if(context!=null)
				{
					if(context.mainJobAdapter.Contains(job))
						context.mainJobAdapter.ReplaceJob(job, (JobType)this);
				}
			}
		}

		/// <summary>
		/// Method to make a clone of an object
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			Job x=(Job)base.Clone();
			// Null context and false keep the clone from displacing this job anywhere.
			RetryJob y=new RetryJob(x, this.savePath, null, false);
			
			return y;
		}

		/// <summary>
		/// Method that converts a job to a retry job and does the necessary adjustment in th queue and the tree
		/// </summary>
		/// <param name="job"></param>
		/// <returns></returns>
		public static JobType EnsureRetry(JobType job, string savePath, ProjectContext context, bool callActualDelete)
		{
			// An existing RetryJob comes back unchanged and keeps its own savePath.
			if(job is RetryJob)
				return job;
			else
				return new RetryJob(job, savePath, context, callActualDelete);
		}

		/// <summary>
		/// Method that converts this job into a retry job and places it back into the queue and tree and does all the
		/// necessary operations
		/// </summary>
		/// <param name="link"></param>
		/// <param name="queue"></param>
		/// <returns></returns>
		public static bool TryRetry(JobType link, string savePath, JobQueue queue, ProjectContext context)
		{
			//preliminary checks
			if(link==null)
				return false;

			if(queue==null)
				return false;

			if(context==null)
				return false;

			if(queue.jobStatus!=10)
				return false;

			if(!link.IsRunnable())
				return false;

			// The old job is replaced in its current queue, tree and adapter before the enqueue.
			link=RetryJob.EnsureRetry(link, savePath, context, true);

			queue.Enqueue(link);

			return true;
		}
	}
}
