/*
 * Desktop helpers for the WPF front end: a wait cursor, launching programs and links, screen
 * capture, text-to-link conversion and an internet check. They keep no state of their own; only
 * the app-wide override cursor is shared, so each ShowWaitCursor needs a matching HideWaitCursor.
 * Capture and text saving write new files to the temp folder, return the path and leave deletion
 * to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace CyreVan
{
    public static class GuiUtility
    {
        public static void ShowWaitCursor()
        {	
			// The override applies across the whole application until HideWaitCursor clears it
			// with null.
			Mouse.OverrideCursor = Cursors.Wait;
		}

        public static void HideWaitCursor()
        {
			Mouse.OverrideCursor = null;
		}

		internal static int RunProcess(string file, string arguments, ProcessWindowStyle windowStyle, bool waitForExit)
		{
			return KellermanSoftware.Common.ProcessUtil.Shell(file, arguments, windowStyle, waitForExit);
		}

		internal static string CaptureScreenshot()
		{
			// A new GUID per call keeps captures from overwriting one another.
			string imgLocation = Path.GetTempPath() + Guid.NewGuid().ToString() + ".jpg";
			try
			{
				System.Drawing.Rectangle bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
				using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(bounds.Width, bounds.Height))
				{
					using (System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(bitmap))
					{
						// Only the primary screen is copied, starting at its own origin, which
						// need not be 0,0 when several monitors are attached.
						gr.CopyFromScreen(System.Windows.Forms.Screen.PrimaryScreen.Bounds.X, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Y,
						0, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Size, System.Drawing.CopyPixelOperation.SourceCopy);
					}

					bitmap.Save(imgLocation, System.Drawing.Imaging.ImageFormat.Jpeg);
				}
			}
			catch
			{
				// Callers get null on any failure and must check it.
				return null;
			}

			return imgLocation;
		}

		internal static void CreateLabelWithHyperLink(TextBlock textBlock, string text)
		{
			// The text goes into the block as it is, except that each web address in it becomes a link
			// that opens in the default browser; a sentence's closing mark stays out of the link.
			int start = 0;
			foreach (Match match in Regex.Matches(text, @"https?://\S*[^\s.,;:!?)]"))
			{
				Uri uri;
				// A rejected match leaves start unchanged, so its text is emitted as plain text in
				// the next run.
				if (!Uri.TryCreate(match.Value, UriKind.Absolute, out uri))
					continue;

				textBlock.Inlines.Add(new Run(text.Substring(start, match.Index - start)));
				Hyperlink link = new Hyperlink(new Run(match.Value)) { NavigateUri = uri };
				link.RequestNavigate += (sender, e) => RunProcess(e.Uri.AbsoluteUri, string.Empty, ProcessWindowStyle.Normal, false);
				textBlock.Inlines.Add(link);
				start = match.Index + match.Length;
			}

			textBlock.Inlines.Add(new Run(text.Substring(start)));
		}

		internal static Window FindOpenWindow()
		{
			// Gives null when none of this application's windows has focus.
			return Application.Current.Windows.OfType<Window>().FirstOrDefault(x => x.IsActive);
		}

		internal static string SaveTextAndOpen(string msg)
		{
			string tmpFile = Path.GetTempFileName();
			// Appending to the new empty file is the same as writing it from the start.
			StreamWriter writer = new StreamWriter(tmpFile, true, System.Text.Encoding.UTF8);

			try
			{
				writer.Write(msg);
			}
			finally
			{
				writer.Dispose();
			}

			KellermanSoftware.Common.ProcessUtil.Shell(@"C:\Windows\System32\notepad.exe", tmpFile, ProcessWindowStyle.Normal, false);

			return tmpFile;
		}

        internal static bool TryOpenDefaultUrl(bool silent)
		{
			return TryOpenUrl(string.Empty, silent);
		}

		internal static bool TryOpenUrl(string url, bool silent)
		{
			try
			{
				if (string.IsNullOrEmpty(url))
				{
					url = @"http://www.google.com";
				}
				
				// Any exception from creating the request or getting the response counts as
				// offline. The response is disposed at once without being read.
				WebRequest request = WebRequest.Create(url);

				using (var response = request.GetResponse())
				{

				}

				return true;
			}
			catch
			{
				if (!silent)
				{
					// Both answers return false; Yes only opens the firewall control panel first.
					if (MessageBoxManager.ShowQuestion(@"This program requires internet access to operate by Google. Do you want to check your firewall settings?", @"Q") == MessageBoxResult.Yes)
					{
						KellermanSoftware.Common.ProcessUtil.Shell(@"control.exe", @"firewall.cpl", ProcessWindowStyle.Normal, false);
					}
					else
					{
						return false;
					}
				}
				
				return false;
			}

		}
    }
}
