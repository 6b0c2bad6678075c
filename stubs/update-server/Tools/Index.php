Stand-in for the MinecraftTools update server: a static page in the format that MainWindow reads, served by any static HTTP server.
[version:v3.1.0.0]
[announcement:欢迎使用 MinecraftTools！这是本地更新服务器替身提供的公告。]
[bug:暂无已知 BUG。]
[updatelog:v3.1.0.0：本地更新服务器替身提供的更新日志。]
[sponsorlist:暂无赞助者。]
[statistics:已有 0 人使用]
