/*
 * Holds this module's connection string keys, table prefix, schema and shared text caps;
 * RollerWorkOrder takes its Code, Name and Remark limits from here.
 */
namespace Zalvotia.Ics.Roller
{
    public static class RollerDbProperties
    {
        public const string ConnectionStringName = "Roller";
        public const string MongoDbConnectionStringName = "RollerMongoDb";

        public static string DbTablePrefix { get; set; } = "Ics";

        public static string DbSchema { get; set; } = null;

        public const int MaxLength_Code = 64;
      
        public const int MaxLength_Name = 256;

        public const int MaxLength_Remark = 2048;
    }
}
