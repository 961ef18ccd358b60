/*
 * Resolves class ids from application metadata to CLR types and instantiates them, and builds
 * details frames from layout metadata. The chain runs from class id to class metadata, then
 * assembly metadata, then a loaded assembly. The library's own assembly is used when no loaded
 * assembly is registered. Every lookup miss raises ExApplicationException naming the missing id.
 */
using System;
using System.Linq;
using System.Reflection;
using Framework.Silverlight.Client.AppServer;
using System.Windows;

namespace Framework.Silverlight.Client
{
    public static class CxTypeActivator
    {
        /// <summary>
        /// Class ids are matched in upper case, so "cxfoo" and "CxFoo" resolve alike. The assembly
        /// id from the class metadata is used exactly as stored.
        /// </summary>
        public static object CreateInstance(string classId)
        {
			// Map : ClassID --> metadata
            var mapClass = CxAppContext.Instance.ClassesMetadata;
            if (!mapClass.Keys.Contains(classId.ToUpper()))
                throw new ExApplicationException(
                    "Class with Id '{0}' is not defined in metadata.", classId);

            var classMetadata = mapClass[classId.ToUpper()];

			// Map : AssemblyID --> metadata
            var mapAssembly = CxAppContext.Instance.AssembliesMetadata;
            if (!mapAssembly.Keys.Contains(classMetadata.AssemblyId))
                throw new ExApplicationException(
                    "Assembly with Id '{0}' is not defined in metadata.", classMetadata.AssemblyId);

            return CreateInstance(mapAssembly[classMetadata.AssemblyId], classMetadata);
        }

        /// <summary>
        /// Activator.CreateInstance needs a public parameterless constructor on the resolved type.
        /// </summary>
        public static object CreateInstance(CxClientAssemblyMetadata assemblyMetadata,
            CxClientClassMetadata classMetadata)
        {
            Type classType = GetClassType(assemblyMetadata, classMetadata);
            return Activator.CreateInstance(classType);
        }

        /// <summary>
        /// Searches the registered assembly when its id is in Assemblies, and otherwise this
        /// library's own assembly. The class name must be the full type name that Assembly.GetType
        /// expects. A miss throws, naming the assembly that was searched.
        /// </summary>
        public static Type GetClassType(CxClientAssemblyMetadata assemblyMetadata, CxClientClassMetadata classMetadata)
        {
            Type result;
            if (CxAppContext.Instance.Assemblies.ContainsKey(assemblyMetadata.Id))
            {
                Assembly asm = CxAppContext.Instance.Assemblies[assemblyMetadata.Id];
                result = asm.GetType(classMetadata.Name);
                if (result == null)
                {
                    throw new ExApplicationException(
                        "Type with name '{0}' is not defined in assembly '{1}'.",
                        classMetadata.Name, asm.FullName);
                }
            }
            else
            {
                Type type = typeof(CxTypeActivator);

                result = type.Assembly.GetType(classMetadata.Name);

                if (result == null)
                {
                    throw new ExApplicationException(
                        "Type with name '{0}' is not defined in assembly '{1}'.",
                        classMetadata.Name, type.Assembly.FullName);
                }

            }

            return result;
        }

        /// <summary>
        /// An empty id gives a plain auto-layout frame with the "DEFAULTDETAILSLAYOUT" layout.
        /// Other ids are looked up as given, not upper-cased. A layout without FrameClassId also
        /// gives a plain frame. Otherwise the named class is created and cast to CxAutoLayoutFrame,
        /// which throws InvalidCastException if it does not derive from it, and then the class
        /// receives the layout.
        /// </summary>
        public static CxAutoLayoutFrame GetDetailsFrame(string frameClassId)
        {
            if (string.IsNullOrEmpty(frameClassId))
                return new CxAutoLayoutFrame() { Layout = CxAppContext.Instance.LayoutMetadata["DefaultDetailsLayout".ToUpper()] };

            if (!CxAppContext.Instance.LayoutMetadata.ContainsKey(frameClassId))
                throw new ExApplicationException(
                    "The frame with Id '{0}' is not defined in metadata.", frameClassId);

            var frameMetadata = CxAppContext.Instance.LayoutMetadata[frameClassId];

            if (string.IsNullOrEmpty(frameMetadata.FrameClassId))
                return new CxAutoLayoutFrame() { Layout = frameMetadata };

            if (!CxAppContext.Instance.ClassesMetadata.ContainsKey(frameMetadata.FrameClassId.ToUpper()))
                throw new ExApplicationException(
                    "The class with Id '{0}' is not defined in metadata.", frameMetadata.FrameClassId);

            var form = (CxAutoLayoutFrame)CreateInstance(frameMetadata.FrameClassId);
            form.Layout = frameMetadata;
            return form;
        }
    }
}
