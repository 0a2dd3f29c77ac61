/*
 * Downloads byte data from URLs on a single background thread and hands each result to a
 * caller-supplied callback. AddRequest pushes requests into a lock-guarded queue; nothing is
 * processed until Initialize starts the worker loop, which takes at most one request per pass,
 * downloads it through GetBytes and pauses 50 ms. Results reach callers as a success flag plus
 * bytes, scheduled through TaskExecutorScript rather than invoked on the worker thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using UnityEngine;

public static class HttpImageDownloader
{
	private const float httpTimeoutSeconds = 5f;

	private const int sleepMilliseconds = 50;

	private static bool initialized;

	private static object _queueLock;

	private static Queue<Request> requests;

	static HttpImageDownloader()
	{
		HttpImageDownloader.initialized = false;
		HttpImageDownloader._queueLock = new object();
		HttpImageDownloader.requests = new Queue<HttpImageDownloader.Request>();
	}

	/// <summary>
	/// Spins on TryEnter instead of blocking, retrying until the lock is free; the flag is set in
	/// finally so the loop ends once the lock was taken.
	/// </summary>
	public static void AddRequest(string URL, int textureSize, Action<bool, byte[]> responseCallback)
	{
		HttpImageDownloader.Request request = new HttpImageDownloader.Request();
		request.URL = URL;
		request.Callback = responseCallback;
		object queueLock = HttpImageDownloader._queueLock;
		bool enqueued = false;
		while (!enqueued)
		{
			if (Monitor.TryEnter(queueLock))
			{
				try
				{
					HttpImageDownloader.requests.Enqueue(request);
				}
				finally
				{
					enqueued = true;
					Monitor.Exit(queueLock);
				}
			}
		}
	}

	public static void Initialize()
	{
		if (!HttpImageDownloader.initialized)
		{
			// Sets a process-wide callback that accepts a server certificate only when there are
			// no SSL policy errors.
			ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)((object s, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);
			Thread thread = new Thread(new ThreadStart(() =>
			{
				while (true)
				{
					HttpImageDownloader.Request request = HttpImageDownloader.TryDequeueRequest();
					if (request != null)
					{
						HttpImageDownloader.Download(request.URL, request.Callback);
					}
					Thread.Sleep(sleepMilliseconds);
				}
			}));
			// As a background thread the endless loop does not keep the process alive.
			thread.IsBackground = true;
			thread.Start();
			HttpImageDownloader.initialized = true;
		}
	}

	/// <summary>
	/// Returns null both when the queue is empty and when the lock is busy; the worker simply tries
	/// again after its sleep.
	/// </summary>
	private static Request TryDequeueRequest()
	{
		object queueLock = HttpImageDownloader._queueLock;
		if (Monitor.TryEnter(queueLock))
		{
			try
			{
				Queue<Request> requests = HttpImageDownloader.requests;
				if (requests.Count == 0)
				{
					return null;
				}
				return requests.Dequeue();
			}
			finally
			{
				Monitor.Exit(queueLock);
			}
		}
		return null;
	}

	private static void Download(string URL, Action<bool, byte[]> callback)
	{
		bool success = false;
		byte[] bytes = null;
		// Any exception from the download leaves success false with null bytes.
		try
		{
			bytes = HttpImageDownloader.GetBytes(URL);
			success = true;
		}
		catch (Exception)
		{
		}
		if (callback != null)
		{
			// A download that returned zero bytes also counts as a failure.
			if (bytes == null || bytes.Length == 0)
			{
				success = false;
			}
			TaskExecutorScript.Instance.ScheduleTask(new Task(delegate
			{
				callback(success, bytes);
			}));
		}
	}

	private static byte[] GetBytes(string URL)
	{
		HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(URL);
		// Timeout is in milliseconds, matching the five-second constant.
		httpWebRequest.Timeout = 5000;
		HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
		if ((int)httpWebResponse.StatusCode >= 400)
		{
			throw new Exception("Error Status code");
		}
		byte[] result;
		using (Stream responseStream = httpWebResponse.GetResponseStream())
		{
			// A negative ContentLength means the length is unknown, so the stream is copied to its
			// end.
			if (httpWebResponse.ContentLength < 0)
			{
				using (MemoryStream memoryStream = new MemoryStream())
				{
					responseStream.CopyTo(memoryStream);
					result = memoryStream.ToArray();
				}
			}
			else
			{
				BinaryReader binaryReader = new BinaryReader(responseStream);
				// ReadBytes can return fewer bytes than requested if the stream ends early.
				result = binaryReader.ReadBytes((int)httpWebResponse.ContentLength);
				binaryReader.Close();
			}
			responseStream.Close();
		}
		httpWebResponse.Close();
		return result;
	}

	private class Request
	{
		public string URL;

		public Action<bool, byte[]> Callback;
	}
}
