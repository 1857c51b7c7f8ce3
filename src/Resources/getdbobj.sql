-- 库里每个用户表的每一列 (SQL Server 2000 系统表)
select o.name as 表名, c.name as 字段名, t.name as 类型, c.length as 长度,
  coalesce(c.scale, 0) as 小数位数, c.isnullable as 允许空, coalesce(m.text, '') as 默认值,
  case when exists (select 1 from sysindexes i join sysindexkeys k on k.id = i.id and k.indid = i.indid
    where i.id = o.id and (i.status & 2048) <> 0 and k.colid = c.colid) then 1 else 0 end as 主键,
  case when (c.status & 128) <> 0 then 1 else 0 end as 标识, o.schema_ver
from sysobjects o join syscolumns c on c.id = o.id join systypes t on t.xusertype = c.xusertype
  left join syscomments m on m.id = c.cdefault and m.colid = 1
where o.xtype = 'U'
order by o.name, c.colid
