namespace Win32Mapi
{
	/// <summary>
	/// This class lets you encapsulate file attachments
	/// </summary>
	public class MailAttach
	{
		/// <summary>
		/// The position in the body to place inline attachments
		/// </summary>
		public int position;

		/// <summary>
		/// The path of the attachment
		/// </summary>
		public string path;

		/// <summary>
		/// The name of the attachment
		/// </summary>
		public string name;
	}
}
