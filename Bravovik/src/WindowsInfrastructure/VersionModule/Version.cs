namespace Bravovik.WindowsInfrastructure.VersionModule {
    /// <summary>
    /// A version written "version.sideversion.revision.buildnumber". Missing or unreadable numbers
    /// count as 0, so GetVersion never throws.
    /// </summary>
    public class Version
    {
        public int version, sideversion, revision, buildnumber;

        public static Version GetVersion(string text)
        {
            int[] numbers = new int[4];
            string[] parts = (text ?? "").Split('.');
            for (int i = 0; i < parts.Length && i < 4; i++)
            {
                int.TryParse(parts[i], out numbers[i]);
            }
            return new Version { version = numbers[0], sideversion = numbers[1], revision = numbers[2], buildnumber = numbers[3] };
        }

        /// <summary>
        /// Compares number by number from the left; an equal version is not newer.
        /// </summary>
        public bool IsNewerThan(Version other)
        {
            int[] mine = { version, sideversion, revision, buildnumber };
            int[] theirs = { other.version, other.sideversion, other.revision, other.buildnumber };
            for (int i = 0; i < 4; i++)
            {
                if (mine[i] != theirs[i])
                {
                    return mine[i] > theirs[i];
                }
            }
            return false;
        }
    }
}
