using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace glitchUI
{
	/// <summary>
	/// Runs a console program with no window and reports each line it prints, then its end, on
	/// the thread of the ISynchronizeInvoke it was built with (the form's thread). Every event is
	/// posted, never sent, so CancelAndWait can block that thread without a deadlock.
	/// </summary>
	public class ProcessCaller
	{
		public string FileName=string.Empty;
		public string Arguments=string.Empty;
		public string WorkingDirectory=string.Empty;

		public event DataReceivedHandler StdOutReceived;
		public event DataReceivedHandler StdErrReceived;
		public event EventHandler Completed;
		public event EventHandler Cancelled;

		private ISynchronizeInvoke _invoker;
		private Process _process;
		private Queue<MethodInvoker> _pending=new Queue<MethodInvoker>();
		// Set once Completed or Cancelled has been posted, so only one of them is raised.
		private int _ended=0;
		// Set before the process is killed, so its end is reported as Cancelled.
		private volatile bool _cancelling=false;

		public ProcessCaller(ISynchronizeInvoke invoker)
		{
			_invoker=invoker;
		}

		/// <summary>
		/// Starts the process and returns at once; two threads read its output and a third posts
		/// Completed once both streams are at their end and the process has exited.
		/// </summary>
		public void Start()
		{
			ProcessStartInfo info=new ProcessStartInfo(FileName,Arguments);
			info.WorkingDirectory=WorkingDirectory;
			info.UseShellExecute=false;
			info.CreateNoWindow=true;
			info.RedirectStandardOutput=true;
			info.RedirectStandardError=true;
			_process=Process.Start(info);

			Thread stdOut=StartThread(delegate() { ReadLines(_process.StandardOutput,false); });
			Thread stdErr=StartThread(delegate() { ReadLines(_process.StandardError,true); });
			StartThread(delegate()
			{
				stdOut.Join();
				stdErr.Join();
				_process.WaitForExit();
				End(_cancelling);
			});
		}

		/// <summary>
		/// Stops the process and returns once it has exited; Cancelled is posted to the form's
		/// thread and raised after this call has returned.
		/// </summary>
		public void CancelAndWait()
		{
			_cancelling=true;
			try
			{
				_process.Kill();
			}
			catch(InvalidOperationException)
			{
				// The process had already exited.
			}
			_process.WaitForExit();
			End(true);
		}

		private static Thread StartThread(ThreadStart start)
		{
			Thread thread=new Thread(start);
			thread.IsBackground=true;
			thread.Start();
			return thread;
		}

		private void ReadLines(StreamReader reader,bool isStdErr)
		{
			string line;
			while((line=reader.ReadLine())!=null)
			{
				DataReceivedEventArgs e=new DataReceivedEventArgs(line);
				Post(delegate()
				{
					DataReceivedHandler handler=isStdErr ? StdErrReceived : StdOutReceived;
					if(handler!=null)
						handler(this,e);
				});
			}
		}

		private void End(bool cancelled)
		{
			if(Interlocked.Exchange(ref _ended,1)!=0)
				return;
			Post(delegate()
			{
				EventHandler handler=cancelled ? Cancelled : Completed;
				if(handler!=null)
					handler(this,EventArgs.Empty);
			});
		}

		/// <summary>
		/// Queues an event and asks the form's thread to raise what is queued; the queue keeps the
		/// order in which the events were posted, whichever request reaches that thread first.
		/// </summary>
		private void Post(MethodInvoker raise)
		{
			lock(_pending)
				_pending.Enqueue(raise);
			_invoker.BeginInvoke(new MethodInvoker(RaisePending),null);
		}

		private void RaisePending()
		{
			while(true)
			{
				MethodInvoker raise;
				lock(_pending)
				{
					if(_pending.Count==0)
						return;
					raise=_pending.Dequeue();
				}
				raise();
			}
		}
	}
}
