select @@servername as 服务器名
