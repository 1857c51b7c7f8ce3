-- 库里每个用户表的每一列 (SQL Server 2005 目录视图)
select o.name as 表名, c.name as 字段名, t.name as 类型, c.max_length as 长度,
  c.scale as 小数位数, cast(c.is_nullable as int) as 允许空, coalesce(d.definition, '') as 默认值,
  case when exists (select 1 from sys.indexes i join sys.index_columns k on k.object_id = i.object_id and k.index_id = i.index_id
    where i.object_id = o.object_id and cast(i.is_primary_key as int) = 1 and k.column_id = c.column_id) then 1 else 0 end as 主键,
  cast(c.is_identity as int) as 标识, 0 as schema_ver
from sys.objects o join sys.columns c on c.object_id = o.object_id join sys.types t on t.user_type_id = c.user_type_id
  left join sys.default_constraints d on d.object_id = c.default_object_id
where o.type = 'U'
order by o.name, c.column_id
