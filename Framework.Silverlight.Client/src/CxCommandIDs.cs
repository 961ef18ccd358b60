namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Содержит постоянные для ключей команд панели инструментов.
	/// </summary>
	public class CxCommandIDs
	{
		/// <summary>
		/// Each value is the constant's own name.
		/// </summary>
		public const string EDIT = "EDIT";

		public const string NEW = "NEW";

		public const string DELETE = "DELETE";

		public const string SAVE = "SAVE";

		public const string VIEW = "VIEW";
	}
}
