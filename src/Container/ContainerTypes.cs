namespace CALBEREL.Atlas.Container
{
    /// <summary>
    /// Explicit values start at 1, so a zero value matches no container type.
    /// </summary>
    public enum ContainerTypes
    {
        CONBuiltin = 1,
        CONConfigurationRoot = 2, // Wurzel der Konfigurationscontainer
        CONContainerUsers = 3, // Benutzer
        CONLicense = 4, // Lizenzobjekte
        CONLog = 5, // Logbereich
        CONOrganizationalUnit = 6, // Organisationsbereich, z.B. Firmen, Abteilungen oder Zweigstellen
        CONOrganizationRoot = 7, // Wurzel des Organisationsbereichs
        CONTeams = 8, // TeamDesk Client-Versionen
        CONTemplate = 9, // Vorlagencontainer fuer Organisationsbereich
    }
}
