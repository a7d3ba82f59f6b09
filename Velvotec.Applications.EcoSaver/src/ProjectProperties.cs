using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using ApplicationProperty = Velvotec.Applications.EcoSaver.ApplicationProperty;

//////////////////////////////////////////////////////////////////////////////
// アセンブ情報
//

[assembly: AssemblyTitle("EcoSaverコアファイル")]
[assembly: AssemblyProduct("EcoSaver")]
[assembly: AssemblyDescription("EcoSaver コアファイル")]
[assembly: AssemblyTrademark("(Example Maker)")]
[assembly: AssemblyVersion(ApplicationProperty.VERSION)]
[assembly: AssemblyCompany("(Example Maker)")]
[assembly: AssemblyInformationalVersion(ApplicationProperty.INFORMATION_VERSION)]
[assembly: AssemblyCopyright("Copyright 2002-2023 (Example Maker)")]

//////////////////////////////////////////////////////////////////////////////
// 言語
//

[assembly: NeutralResourcesLanguage("ja")]

//////////////////////////////////////////////////////////////////////////////
// アセンブル情報 (Common)
//

[assembly: ComVisible(false)]
