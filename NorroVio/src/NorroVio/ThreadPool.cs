using System.Collections.Generic;
using System.Threading;

namespace NorroVio
{
	/// <summary>
	/// A fixed number of worker threads that take work items from one queue.
	/// </summary>
	public class ThreadPool
	{
		private readonly Queue<ThreadStart> _WorkQueue = new Queue<ThreadStart>();
		private readonly List<Thread> _Threads = new List<Thread>();
		private bool _bStopping = false;

		public ThreadPool(int pThreads)
		{
			for (int i = 0; i < pThreads; i++)
			{
				Thread t = new Thread(Worker);
				t.IsBackground = true;
				_Threads.Add(t);
				t.Start();
			}
		}

		private void Worker()
		{
			while (true)
			{
				ThreadStart work;
				lock (_WorkQueue)
				{
					while (!_bStopping && 0 == _WorkQueue.Count) Monitor.Wait(_WorkQueue);
					if (_bStopping) return;
					work = _WorkQueue.Dequeue();
				}
				work();
			}
		}

		public void ClearWorkQueue()
		{
			lock (_WorkQueue) _WorkQueue.Clear();
		}

		/// <summary>
		/// Ends every worker once its current work item is done.
		/// </summary>
		public void StopAllThreads()
		{
			lock (_WorkQueue)
			{
				_bStopping = true;
				Monitor.PulseAll(_WorkQueue);
			}
			foreach (Thread t in _Threads) t.Join();
		}
	}
}
