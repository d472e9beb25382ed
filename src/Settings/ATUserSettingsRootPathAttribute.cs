using System;

namespace CALBEREL.Atlas.Settings
{
    /// <summary>
    /// Ein Klassenattribut, um in einer hirarchischen Klasse bzw. Klassenstruktur, einer als Wurzel/Ausgangspunkt zu deklarieren.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class ATUserSettingsRootPathAttribute : Attribute
    {
        private string rootPath;

        /// <summary>
        /// The path is trimmed and trailing slashes are dropped, so "Client/Ui/ " becomes
        /// "Client/Ui". The manager later appends "/" and expects exactly one separator.
        /// </summary>
        public ATUserSettingsRootPathAttribute(string rootPath)
        {
            RootPath = rootPath;
        }

        /// <summary>
        /// Zeichenkette die aller Einstellungen voran gestellt wird.
        /// </summary>
        public string RootPath
        {
            get { return rootPath; }
            private set
            {
                // A null, empty or whitespace-only path throws here, so attribute reflection on
                // the class fails as soon as the attribute is read.
                if (String.IsNullOrWhiteSpace(value))
                    throw new Exception("Als Basispfad muss ein Wert angegeben werden, der nicht NULL ist und nicht ausschließlich aus white-space-Zeichen besteht. Zudem muss der Wert über alle verwendeten \"ATUserSettingsRootAttribute\"-Attribute eindeutig sein.");
                rootPath = value.Trim().TrimEnd(new char[] { '/' });
            }
        }
    }
}
