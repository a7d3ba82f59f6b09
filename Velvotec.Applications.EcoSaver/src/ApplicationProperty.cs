/*
 * Holds the assembly version as constants: a four-part version and a three-part informational
 * version.
 */
namespace Velvotec.Applications.EcoSaver
{
	/// <summary>
	/// アプリケーションの版数です。ProjectProperties.csのアセンブリ属性が使います。
	/// </summary>
	public static class ApplicationProperty
	{
		public const string VERSION = "1.0.0.0";
		public const string INFORMATION_VERSION = "1.0.0";
	}
}
