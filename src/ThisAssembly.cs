#pragma warning disable
/// <summary>
/// Provides access to constants about this assembly.
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nerdbank.GitVersioning.Tasks", "3.4.244.2758")]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
internal static class ThisAssembly
{
    /// <summary>
    /// The version number for this assembly.
    /// </summary>
    internal const string AssemblyVersion = "4.2.0.0";
    /// <summary>
    /// The file version number for this assembly.
    /// </summary>
    internal const string AssemblyFileVersion = "4.2.0";
    /// <summary>
    /// The informational version number for this assembly.
    /// </summary>
    internal const string AssemblyInformationalVersion = "4.2.0-preview.57+89b81156f8";
    /// <summary>
    /// The commit ID for the source code from which this assembly was built.
    /// </summary>
    internal const string GitCommitId = "89b81156f844301c7c060d3d71e1dc7e1b9922d0";
    /// <summary>
    /// The commit date for the source code from which this assembly was built.
    /// </summary>
    internal static readonly System.DateTime GitCommitDate = new System.DateTime(638547812650000000, System.DateTimeKind.Utc);
    /// <summary>
    /// Indicates whether the source code is discoverable publicly based on the git commit itself.
    /// </summary>
    internal const bool IsPublicRelease = true;
    /// <summary>
    /// Indicates whether the build was from a 'pre' release.
    /// </summary>
    internal const bool IsPrerelease = true;
    /// <summary>
    /// The assembly configuration.
    /// </summary>
    internal const string AssemblyConfiguration = "Release";
    /// <summary>
    /// The assembly title.
    /// </summary>
    internal const string AssemblyTitle = "ZenlaNia.Core.PricingModule.Shared";
    /// <summary>
    /// The root namespace.
    /// </summary>
    internal const string RootNamespace = "ZenlaNia.Core.PricingModule.Shared";
    /// <summary>
    /// The assembly name.
    /// </summary>
    internal const string AssemblyName = "ZenlaNia.Core.PricingModule.Shared";
}
