/*
 * Stand-in for the CMS host, which is not served here: only the content types that the block uses.
 */
namespace EPiServer.Core;

/// <summary>Base class of a block, content that editors fill in and place on pages.</summary>
public class BlockData
{
}

/// <summary>A reference to another content item.</summary>
public class ContentReference
{
}
