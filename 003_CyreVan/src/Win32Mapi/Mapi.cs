using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Win32Mapi
{
	/// <summary>
	/// Sends a mail through Simple MAPI (MAPISendMail in mapi32.dll): the default mail client shows the
	/// message, with its recipients and attachments, for the user to send
	/// </summary>
	public class Mapi
	{
		private const int MAPI_TO = 1;
		private const int MAPI_CC = 2;
		private const int MAPI_LOGON_UI = 0x1;
		private const int MAPI_DIALOG = 0x8;
		private const int MAPI_USER_ABORT = 1;

		private readonly List<MapiRecipDesc> _recipients = new List<MapiRecipDesc>();
		private readonly List<MailAttach> _attachments = new List<MailAttach>();

		/// <summary>
		/// Adds a recipient, as a copy when <paramref name="cc"/> is true
		/// </summary>
		public void AddRecip(string name, string address, bool cc)
		{
			_recipients.Add(new MapiRecipDesc
			{
				recipClass = cc ? MAPI_CC : MAPI_TO,
				name = string.IsNullOrEmpty(name) ? address : name,
				address = "SMTP:" + address
			});
		}

		/// <summary>
		/// Attaches a file; a null path or a file that does not exist is skipped
		/// </summary>
		public void Attach(string path)
		{
			if (!File.Exists(path))
				return;

			_attachments.Add(new MailAttach { position = -1, path = path, name = Path.GetFileName(path) });
		}

		/// <summary>
		/// Hands the mail to the mail client; false when the user cancels it, an exception for any other failure
		/// </summary>
		public bool Send(string subject, string body)
		{
			MapiMessage message = new MapiMessage { subject = subject, noteText = body };
			try
			{
				message.recipCount = _recipients.Count;
				message.recips = ToArray(_recipients);
				message.fileCount = _attachments.Count;
				message.files = ToArray(_attachments.ConvertAll(a => new MapiFileDesc { position = a.position, path = a.path, name = a.name }));

				int result = MAPISendMail(IntPtr.Zero, IntPtr.Zero, ref message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
				if (result == MAPI_USER_ABORT)
					return false;
				if (result != 0)
					throw new InvalidOperationException("MAPISendMail failed with error " + result + ".");
				return true;
			}
			finally
			{
				Free<MapiRecipDesc>(message.recips, message.recipCount);
				Free<MapiFileDesc>(message.files, message.fileCount);
			}
		}

		private static IntPtr ToArray<T>(List<T> items)
		{
			if (items.Count == 0)
				return IntPtr.Zero;

			int size = Marshal.SizeOf(typeof(T));
			IntPtr array = Marshal.AllocHGlobal(size * items.Count);
			for (int i = 0; i < items.Count; i++)
				Marshal.StructureToPtr(items[i], array + i * size, false);
			return array;
		}

		private static void Free<T>(IntPtr array, int count)
		{
			if (array == IntPtr.Zero)
				return;

			int size = Marshal.SizeOf(typeof(T));
			for (int i = 0; i < count; i++)
				Marshal.DestroyStructure(array + i * size, typeof(T));
			Marshal.FreeHGlobal(array);
		}

		[DllImport("mapi32.dll", CharSet = CharSet.Ansi)]
		private static extern int MAPISendMail(IntPtr session, IntPtr uiParam, ref MapiMessage message, int flags, int reserved);

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private struct MapiMessage
		{
			public int reserved;
			public string subject;
			public string noteText;
			public string messageType;
			public string dateReceived;
			public string conversationID;
			public int flags;
			public IntPtr originator;
			public int recipCount;
			public IntPtr recips;
			public int fileCount;
			public IntPtr files;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private struct MapiRecipDesc
		{
			public int reserved;
			public int recipClass;
			public string name;
			public string address;
			public int eIDSize;
			public IntPtr entryID;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private struct MapiFileDesc
		{
			public int reserved;
			public int flags;
			public int position;
			public string path;
			public string name;
			public IntPtr type;
		}
	}
}
