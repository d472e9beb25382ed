namespace CALBEREL.Atlas.License
{
    /// <summary>
    /// Says how the license owner is identified: by container guid or by Sid.
    /// </summary>
    public enum ATLicenseOwnerIdentityType
    {
        OwnerGuid, // Guid ContainerAsset or ContainerTelephoneEntry
        Sid // ATTelephoneEntry.Sid
    }
}
