/// <summary>The NPC who speaks in a dialog.</summary>
public enum Dialog_NpcType
{
    NONE,
    Rod,
    Nudwood,
    Walker,
    Voyager,
    Skipper,
    Reeler,
    Dragger,
    Collector,
    Goods,
    TinyClient2,
}
