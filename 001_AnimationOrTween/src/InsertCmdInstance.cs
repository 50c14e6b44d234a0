/*
 * Declares a subclass of BaseCmdIntance that adds no members.
 */
using UnityEngine;

public class InsertCmdInstance: BaseCmdIntance
{
}
