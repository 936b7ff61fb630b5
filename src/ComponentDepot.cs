/*
 * Lazily created singleton that loads four assemblies from TextAsset resources and resolves
 * component type names to Types. The constructor loads them in a fixed order but keeps only the
 * last, GodsClient, in m_asm, so lookups search that assembly alone. The indexer caches each
 * resolved name in m_depot. TryGet reads only that cache, so it returns null for a name until the
 * indexer has resolved it once.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class ComponentDepot
{
    /// <summary>
    /// The only assembly the indexer searches.
    /// </summary>
    private Assembly m_asm;
    private static ComponentDepot s_instance;
    // Type cache can speed up in Android
    private Dictionary<string, Type> m_depot = new Dictionary<string, Type>();

    private ComponentDepot()
    {
        LoadAssembly("Assemblies/ProtoSharp.dll");
        LoadAssembly("Assemblies/DvmCommon.dll");
        LoadAssembly("Assemblies/Protocol.dll");
        m_asm = LoadAssembly("Assemblies/GodsClient.dll");
    }

    public static ComponentDepot Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new ComponentDepot();
            }

            return s_instance;
        }
    }

    private Assembly LoadAssembly(string assemblyName)
    {
        TextAsset asset = (TextAsset)Resources.Load(assemblyName, typeof(TextAsset));

        if (asset == null)
        {
            // Example: a missing GodsClient asset throws with the message Missing asset (Assembly
            // 'Assemblies/GodsClient.dll').
            throw new MissingAssetException(assemblyName, typeof(Assembly));
        }

        var asm = Assembly.Load(asset.bytes);

        if (asm == null)
        {
            throw new GodsException(string.Format("Load assembly '{0}' failed", assemblyName));
        }

        return asm;
    }

    public Type this[string componentName]
    {
        get
        {
            Type type;

            if (!m_depot.TryGetValue(componentName, out type))
            {
                // Assembly.GetType needs the namespace-qualified name, such as Gods.Client.Module.
                type = m_asm.GetType(componentName);

                if (type == null)
                {
                    throw new GodsException(string.Format("Can't find the component '{0}' in the assembly", componentName));
                }

                m_depot.Add(componentName, type);
            }

            return type;
        }
    }

    public Type TryGet(string componentName)
    {
        Type type;

        if (!m_depot.TryGetValue(componentName, out type))
        {
            return null;
        }

        return type;
    }


}
