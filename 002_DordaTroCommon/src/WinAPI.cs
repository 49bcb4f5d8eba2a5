using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DordaTro.Common
{
	/// <summary>
	/// Window timers, posted messages and MIME sniffing. On Windows these are the user32 and urlmon
	/// calls; elsewhere (Mono on Linux) a Windows Forms timer delivers WM_TIMER (wParam = timer id)
	/// to the control's WndProc, a posted message is delivered through BeginInvoke, and the MIME type
	/// is read from the data's leading bytes.
	/// </summary>
	public static class WinAPI
	{
		private const int WM_TIMER = 0x0113;

		private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

		private static readonly Dictionary<KeyValuePair<Control, uint>, Timer> timers = new Dictionary<KeyValuePair<Control, uint>, Timer>();

		private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(Message).MakeByRefType() }, null);

		[DllImport("user32.dll", EntryPoint = "SetTimer")]
		private static extern UIntPtr SetTimerWin32(IntPtr hWnd, UIntPtr nIDEvent, uint uElapse, IntPtr lpTimerFunc);

		[DllImport("user32.dll", EntryPoint = "KillTimer")]
		private static extern bool KillTimerWin32(IntPtr hWnd, UIntPtr uIDEvent);

		[DllImport("user32.dll", EntryPoint = "PostMessage")]
		private static extern bool PostMessageWin32(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

		[DllImport("urlmon.dll", CharSet = CharSet.Unicode, EntryPoint = "FindMimeFromData")]
		private static extern int FindMimeFromDataWin32(IntPtr pBC, string pwzUrl, byte[] pBuffer, int cbSize, string pwzMimeProposed, int dwMimeFlags, out IntPtr ppwzMimeOut, int dwReserved);

		/// <summary>Starts (or restarts) timer <paramref name="id"/> of the control: WM_TIMER every <paramref name="milliseconds"/> until KillTimer.</summary>
		public static void SetTimer(Control control, uint id, uint milliseconds)
		{
			if (IsWindows)
			{
				SetTimerWin32(control.Handle, (UIntPtr)id, milliseconds, IntPtr.Zero);
				return;
			}
			KillTimer(control, id);
			var timer = new Timer { Interval = (int)milliseconds };
			timer.Tick += delegate
			{
				if (control.IsDisposed)
					KillTimer(control, id);
				else
					SendMessage(control, WM_TIMER, (IntPtr)id, IntPtr.Zero);
			};
			timers[new KeyValuePair<Control, uint>(control, id)] = timer;
			timer.Start();
		}

		public static void KillTimer(Control control, uint id)
		{
			if (IsWindows)
			{
				KillTimerWin32(control.Handle, (UIntPtr)id);
				return;
			}
			var key = new KeyValuePair<Control, uint>(control, id);
			Timer timer;
			if (timers.TryGetValue(key, out timer))
			{
				timers.Remove(key);
				timer.Dispose();
			}
		}

		/// <summary>Queues the message for the window; its WndProc gets it after the current event.</summary>
		public static void PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
		{
			if (IsWindows)
			{
				PostMessageWin32(hWnd, msg, wParam, lParam);
				return;
			}
			Control control = Control.FromHandle(hWnd);
			if (control != null)
				control.BeginInvoke((MethodInvoker)delegate
				{
					if (!control.IsDisposed)
						SendMessage(control, (int)msg, wParam, lParam);
				});
		}

		private static void SendMessage(Control control, int msg, IntPtr wParam, IntPtr lParam)
		{
			wndProc.Invoke(control, new object[] { Message.Create(control.Handle, msg, wParam, lParam) });
		}

		/// <summary>The MIME type of the data (for example "image/gif"), or null when the data is empty or not recognised.</summary>
		public static string FindMimeFromData(byte[] data)
		{
			if (data == null || data.Length == 0)
				return null;
			if (IsWindows)
			{
				IntPtr mime;
				if (FindMimeFromDataWin32(IntPtr.Zero, null, data, Math.Min(data.Length, 256), null, 0, out mime, 0) != 0)
					return null;
				string result = Marshal.PtrToStringUni(mime);
				Marshal.FreeCoTaskMem(mime);
				return result;
			}
			foreach (KeyValuePair<string, byte[]> magic in Magics)
			{
				if (data.Length < magic.Value.Length)
					continue;
				int i = 0;
				while (i < magic.Value.Length && data[i] == magic.Value[i])
					i++;
				if (i == magic.Value.Length)
					return magic.Key;
			}
			return "application/octet-stream";
		}

		// Leading bytes of the formats that urlmon recognises, under the names urlmon gives them.
		private static readonly KeyValuePair<string, byte[]>[] Magics =
		{
			new KeyValuePair<string, byte[]>("image/gif", new byte[] { 0x47, 0x49, 0x46, 0x38 }),
			new KeyValuePair<string, byte[]>("image/pjpeg", new byte[] { 0xFF, 0xD8, 0xFF }),
			new KeyValuePair<string, byte[]>("image/x-png", new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }),
			new KeyValuePair<string, byte[]>("image/bmp", new byte[] { 0x42, 0x4D }),
			new KeyValuePair<string, byte[]>("image/tiff", new byte[] { 0x49, 0x49, 0x2A, 0x00 }),
			new KeyValuePair<string, byte[]>("image/tiff", new byte[] { 0x4D, 0x4D, 0x00, 0x2A }),
			new KeyValuePair<string, byte[]>("application/pdf", new byte[] { 0x25, 0x50, 0x44, 0x46 }),
			new KeyValuePair<string, byte[]>("application/x-zip-compressed", new byte[] { 0x50, 0x4B, 0x03, 0x04 }),
			new KeyValuePair<string, byte[]>("application/x-gzip-compressed", new byte[] { 0x1F, 0x8B }),
			new KeyValuePair<string, byte[]>("application/x-msdownload", new byte[] { 0x4D, 0x5A }),
		};
	}
}
