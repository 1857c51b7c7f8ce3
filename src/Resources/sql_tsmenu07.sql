select spid, loginame, hostname, program_name from master.dbo.sysprocesses
