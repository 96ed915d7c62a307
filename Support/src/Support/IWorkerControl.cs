namespace Support
{
	public interface IWorkerControl
	{
	}
}
