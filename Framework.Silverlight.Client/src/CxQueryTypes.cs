/*
 * Names three query kinds as strings: entity list, child entity list and entity by key.
 */
namespace Framework.Silverlight.Client
{
    public static class CxQueryTypes
    {
        public static string ENTITY_LIST = "EntityList";
        public static string CHILD_ENTITY_LIST = "ChildEntityList";
        public static string ENTITY_FROM_PK = "EntityFromPk";
    }
}
