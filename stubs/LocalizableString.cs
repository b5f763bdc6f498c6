// Stand-in for Volo.Abp.Localization, which is not served here.
using System;

namespace Volo.Abp.Localization;

/// <summary>
/// A text named by its key in a localization resource, localized when shown.
/// </summary>
public class LocalizableString
{
    /// <summary>
    /// Type of the localization resource that holds the key.
    /// </summary>
    public Type ResourceType { get; }

    /// <summary>
    /// Key of the text in the resource.
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// Names the text by its resource type and key.
    /// </summary>
    public LocalizableString(Type resourceType, string name)
    {
        ResourceType = resourceType;
        Name = name;
    }

    /// <summary>
    /// Names the text of that key in the resource TResource.
    /// </summary>
    public static LocalizableString Create<TResource>(string name)
    {
        return new LocalizableString(typeof(TResource), name);
    }
}
