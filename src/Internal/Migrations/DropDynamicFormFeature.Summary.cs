#pragma warning disable

using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Internal.Migrations;

/// <summary>
/// 动态表单功能已从代码中移除：BizSchemas 仅保留供系统数据接口使用的机构/用户同步表。
///
/// 本迁移作为「迁移历史锚点」保留 —— 维护仓库强制"每个 Data 项目唯一一个初始迁移"，
/// 动态表单开发期间的 14 个中间迁移与原初始迁移被归档删除后，其表结构的增删
/// （增键空间 / DynamicForms / FormDataRecords / IntegrationFavorites / SkillExecutionRecords
/// 及 SyncLogs.Category 等列）作为单一净变更累积到了这一个迁移中（直接在中间迁移上修改）。
/// 动态表单 Manager 的停用由发布配置层（自定义服务重新装配）处理，不再依赖 Manager 内部的特性标记。
/// </summary>
[Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(InternalContextBase))]
[Migration("20260812120000_DropDynamicFormFeature")]
public partial class DropDynamicFormFeature : Migration
{
}
