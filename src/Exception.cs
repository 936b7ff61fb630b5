/*
 * Game exceptions that can carry the related Unity object. The missing-item subclasses pass no
 * message to the base. Instead they override Message, building it from the stored name and, for
 * assets, the asset type's short name.
 */
using System;
using UnityObject = UnityEngine.Object;

public class GodsException : Exception
{
    private UnityObject m_object;

    public GodsException(string message) : base(message) { }
    public GodsException(string message, UnityObject uobject) : base(message) { m_object = uobject; }
    /// <summary>
    /// Message stays the base default here; subclasses supply their own.
    /// </summary>
    public GodsException(UnityObject uobject) { m_object = uobject; }
    /// <summary>
    /// The object the exception is about, or null.
    /// </summary>
    public UnityObject Object { get { return m_object; } }
}

public class MissingException : GodsException
{
    private string m_name;

    public MissingException(string name, UnityObject uobject = null) : base(uobject) { m_name = name; }
    public string Name { get { return m_name; } }
    public override string Message { get { return string.Format("Missing '{0}'", m_name); } }
}

public class MissingAssetException : MissingException
{
    private Type m_assetType;

    public MissingAssetException(string assetName, Type assetType, UnityObject uobject = null) : base(assetName, uobject) { m_assetType = assetType; }
    public Type AssetType { get { return m_assetType; } }
    /// <summary>
    /// Example: asset 'Assemblies/Protocol.dll' of type Assembly reads Missing asset (Assembly
    /// 'Assemblies/Protocol.dll').
    /// </summary>
    public override string Message { get { return string.Format("Missing asset ({0} '{1}')", m_assetType.Name, Name); } }
}
