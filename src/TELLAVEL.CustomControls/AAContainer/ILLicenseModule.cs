/// <summary>
/// Calls Runtime.Bootstrap.Initializer.Initialize each time an instance is created.
/// </summary>
internal class ILLicenseModule
{
    public ILLicenseModule()
    {
        Runtime.Bootstrap.Initializer.Initialize();
    }
}
