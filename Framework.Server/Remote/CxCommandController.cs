/*
 * Carries out a command described by CxCommandData against the one CxDbConnection given at
 * construction. Two built-in ids are handled inline, and any other id becomes a handler type named
 * in the command's metadata, created by reflection and handed this controller so it can reach the
 * same connection.
 */
using System;
using Framework.Db;
using Framework.Utils;

namespace Framework.Remote
{
    /// <summary>
    /// Runs commands on the server: SAVE writes the current entity, DELETE removes it, and any other
    /// command runs the server handler class that its metadata names (ServerHandlerClass).
    /// </summary>
    public class CxCommandController
    {
        public const string SaveCommandId = "SAVE";
        public const string DeleteCommandId = "DELETE";

        public CxCommandController(CxDbConnection connection)
        {
            Connection = connection;
        }

        public CxDbConnection Connection { get; protected set; }

        public void ExecuteCommand(CxCommandData commandData)
        {
            // The comparison is case-sensitive, so an id of "save" skips the built-in branch and
            // goes looking for a ServerHandlerClass.
            switch (commandData.Command.Id)
            {
                case SaveCommandId:
                    commandData.CurrentEntity.WriteChangesToDb(Connection);
                    return;
                case DeleteCommandId:
                    // The primary-key condition's parameters are bound from CurrentEntity, so that
                    // entity must hold the key values of the row to remove.
                    Connection.ExecuteCommand("delete from " + commandData.EntityUsage.DbObject + " where " + commandData.EntityUsage.ComposePKCondition(), commandData.CurrentEntity);
                    return;
            }
            string handlerClass = commandData.Command["ServerHandlerClass"];
            if (string.IsNullOrEmpty(handlerClass))
                throw new ExException(string.Format("Command '{0}' has no server handler.", commandData.Command.Id));
            // With throwOnError true, a name that does not resolve throws. A type without a public
            // parameterless constructor, or one not implementing IxCommandHandler, also throws.
            var handler = (IxCommandHandler)Activator.CreateInstance(Type.GetType(handlerClass, true));
            if (commandData.Command.GetBool("IsHandlerBatch"))
                handler.ExecuteBatch(this, commandData);
            else
                handler.ExecuteCommand(this, commandData);
        }
    }
}
