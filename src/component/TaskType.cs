/*
 * Lists the kinds of task, each described by the comment above its value.
 */
namespace migrater.component
{
    public enum TaskType
    {
        //表结构同步源表-》目标表，并且进行文件迁移
        Transfer,
        //view镜像表-》真实表
        CopyMirror,

        //创建文摘表
        CreateFullTextTable ,
        //读取Cloud_Parent作者单位，初始化作者表、会议表和机构表，且建立关系
        InitCloudParentTable,

        //普通登录
        Login
    }
}
