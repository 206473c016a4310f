/*
 * Timestamps messages into a shared queue that a background thread writes to a file in batches.
 * AddMessage and the worker guard the queue with one lock, and the worker reopens the file for
 * each batch before waiting up to the delay in milliseconds. Nothing is written until Start runs,
 * and Stop wakes the worker for a final batch and joins it.
 */
using System;
using System.Threading;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace Logging
{
	public class Logger
	{
		private int delay = 1000;
		private bool append = true;
		private bool running = false;
		private string loggingPath;
		private Thread worker;
		private object messageLock;

		private List<string> messageQueue;

		public Logger( string logFilePath )
			: this( logFilePath, true, 1000 )
		{
		}

		public Logger( string logFilePath, bool append )
			: this( logFilePath, append, 1000 )
		{
		}
		
		public Logger( string logFilePath, bool append, int delay ) 
		{
			this.loggingPath = logFilePath;
			this.append = append;
			this.delay = delay;
			
			messageLock = new object();
			messageQueue = new List<string>();
			
			worker = new Thread(new ThreadStart(this.work));
			// As a background thread it does not keep the process alive, so lines still queued at
			// exit are lost unless Stop is called first.
			worker.IsBackground = true;
			worker.Name = "LoggingThread";
		}
		
		public void Start()
		{
			if( running == false ) 
			{
				running = true;
				worker.Start();
			}
		}
		
		public void Stop()
		{
			if( running == true ) 
			{
				lock( messageLock ) 
				{
					// The worker wakes, writes what is still queued and ends.
					running = false;
					Monitor.Pulse( messageLock );
				}
				worker.Join();
			}
		}
		
		public void AddMessage( string message )
		{
			lock( messageLock ) 
			{
				// The time is taken when a message is queued, not when it is written.
				messageQueue.Add( DateTime.Now + " - " + message );
			}
		}
		
		private void work() 
		{
			while( true )
			{
				lock( messageLock )
				{
					if( messageQueue.Count > 0 ) 
					{
						try
						{
							using( StreamWriter writer = new StreamWriter( loggingPath, append, Encoding.UTF8 ) )
							{
								foreach( string entry in messageQueue ) 
								{
									writer.WriteLine( entry );
								}
								
								writer.Flush();
							}
							messageQueue.Clear();
						}
						catch( IOException )
						{
							// The lines stay queued and the next batch tries again.
						}
					}
					
					if( running == false )
						return;
					// Waiting releases the lock so AddMessage can queue meanwhile, and Stop's
					// Pulse ends the wait early.
					Monitor.Wait( messageLock, delay );
				}
			}
		}
	}
}
