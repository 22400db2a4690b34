/*
 * Holds the names of the read and write database connection strings.
 */
namespace SOLRARIX.LorriTro
{
    public static class ConnectionStringName
    {
        public const string SOLRARIXExerciseRead = "LMS_Read";

        public const string SOLRARIXExerciseWrite = "LMS_Write";
    }
}
