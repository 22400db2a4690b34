/*
 * Names the three basic change operations on a stored record: remove, add and save.
 */
namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.Logging
{
    public enum BaseOperationEnum
    {
        //删除
        Remove,
        //增加
        Add,
        //修改
        Save
    }
}
