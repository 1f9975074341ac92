/*
 * A plain Form stands as the ISynchronizeInvoke. Record fails if any event is raised off the
 * thread that built the form. The processes are sh, seq and sleep, so those commands must be on
 * the path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;
using static glitchUI.Tests.FormHelpers;

namespace glitchUI.Tests
{
	/// <summary>
	/// ProcessCaller's own rules, with a form as the thread its events are raised on.
	/// </summary>
	public class ProcessCallerTests : IDisposable
	{
		readonly Form _form=new Form();
		readonly List<string> _events=new List<string>();
		/// <summary>
		/// This is captured at construction, on the same thread that creates and shows _form.
		/// </summary>
		readonly int _formThread=System.Threading.Thread.CurrentThread.ManagedThreadId;

		public ProcessCallerTests()
		{
			_form.Show();
		}

		public void Dispose()
		{
			_form.Dispose();
		}

		ProcessCaller Caller(string fileName,string arguments)
		{
			ProcessCaller caller=new ProcessCaller(_form);
			caller.FileName=fileName;
			caller.Arguments=arguments;
			caller.WorkingDirectory=AppDir;
			caller.StdOutReceived+=(s,e) => Record("out "+e.Text);
			caller.StdErrReceived+=(s,e) => Record("err "+e.Text);
			caller.Completed+=(s,e) => Record("completed");
			caller.Cancelled+=(s,e) => Record("cancelled");
			return caller;
		}

		void Record(string what)
		{
			Assert.Equal(_formThread,System.Threading.Thread.CurrentThread.ManagedThreadId);
			_events.Add(what);
		}

		[Fact]
		public void EachLineArrivesAsItsEventAndCompletedComesAfterTheLast()
		{
			// This produces 500 stdout lines, then one stderr line, then "done", enough lines to
			// test ordering across a flood of posts.
			Caller("sh","-c \"seq 1 500; echo oops >&2; echo done\"").Start();
			WaitFor(() => _events.Contains("completed"),"Completed");
			// One more pass lets anything posted after Completed arrive, so the last-and-only
			// checks below mean something.
			Application.DoEvents();

			Assert.Equal("completed",_events[_events.Count-1]);
			Assert.Single(_events,"completed");
			Assert.Single(_events,"err oops");
			List<string> stdout=_events.FindAll(e => e.StartsWith("out "));
			// 501 is the 500 numbers plus "done".
			Assert.Equal(501,stdout.Count);
			Assert.Equal("out 1",stdout[0]);
			Assert.Equal("out 500",stdout[499]);
			Assert.Equal("out done",stdout[500]);
		}

		[Fact]
		public void CancelAndWaitStopsARunningProcessAndRaisesOnlyCancelled()
		{
			ProcessCaller caller=Caller("sleep","30");
			Stopwatch watch=Stopwatch.StartNew();
			caller.Start();
			// Start must return at once, not wait out the 30-second sleep.
			Assert.True(watch.Elapsed<TimeSpan.FromSeconds(5),"Start waited for the process");
			caller.CancelAndWait();
			Assert.True(watch.Elapsed<TimeSpan.FromSeconds(5),"CancelAndWait did not stop the process");

			WaitFor(() => _events.Contains("cancelled"),"Cancelled");
			// The pause gives the watcher thread time to try posting Completed; the _ended flag
			// must keep it out, leaving only Cancelled.
			System.Threading.Thread.Sleep(200);
			Application.DoEvents();
			Assert.Equal(new[] { "cancelled" },_events);
		}
	}
}
