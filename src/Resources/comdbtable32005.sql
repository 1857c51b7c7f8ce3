-- 数据表比较2: 两边列的不同和各自的列信息 (SQL Server 2005; 服务器1经 OPENDATASOURCE 访问库2)
select case when y.表名 is null then '库2没有' when x.表名 is null then '库1没有' else '列不同' end as 比较结果,
  coalesce(x.表名, y.表名) as 表名, coalesce(x.字段名, y.字段名) as 字段名,
  x.类型 as 库1类型, x.长度 as 库1长度, x.小数位数 as 库1小数位数, x.允许空 as 库1允许空,
  y.类型 as 库2类型, y.长度 as 库2长度, y.小数位数 as 库2小数位数, y.允许空 as 库2允许空
from (select o.name as 表名, c.name as 字段名, t.name as 类型, c.max_length as 长度, c.scale as 小数位数, cast(c.is_nullable as int) as 允许空
      from #数据库1#.sys.objects o join #数据库1#.sys.columns c on c.object_id = o.object_id join #数据库1#.sys.types t on t.user_type_id = c.user_type_id
      where o.type = 'U') x
  full join (select o.name as 表名, c.name as 字段名, t.name as 类型, c.max_length as 长度, c.scale as 小数位数, cast(c.is_nullable as int) as 允许空
      from OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.objects o join OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.columns c on c.object_id = o.object_id join OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.types t on t.user_type_id = c.user_type_id
      where o.type = 'U') y on y.表名 = x.表名 and y.字段名 = x.字段名
where x.表名 is null or y.表名 is null or x.类型 <> y.类型 or x.长度 <> y.长度 or x.小数位数 <> y.小数位数 or x.允许空 <> y.允许空
order by 2, 3
