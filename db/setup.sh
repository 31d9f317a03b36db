#!/bin/bash
# 建立并启动本地 PostgreSQL 集群，创建数据库 wms（客户端）与 wms_server（中心服务器），载入结构与基础资料。
# 可重复执行：已运行的集群与已建好的数据库不再改动（结构或资料文件改过时重建数据库）。
set -e
PORT="${WMS_DB_PORT:-55432}"
PGDATA_DIR="${WMS_PGDATA:-/var/tmp/wms-pgdata}"
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
PGBIN="$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -n 1)"
[ -n "$PGBIN" ] || { echo "PostgreSQL binaries not found in /usr/lib/postgresql/*/bin" >&2; exit 1; }

# 以 postgres 用户运行服务端命令（当前用户即 postgres 时直接运行）
as_pg() {
  if [ "$(id -un)" = "postgres" ]; then "$@"; else runuser -u postgres -- "$@"; fi
}
PSQL=("$PGBIN/psql" -X -q -h 127.0.0.1 -p "$PORT" -U postgres)

if ! "$PGBIN/pg_isready" -q -h 127.0.0.1 -p "$PORT"; then
  PARENT="$(dirname "$PGDATA_DIR")"
  mkdir -p "$PARENT"
  if [ ! -s "$PGDATA_DIR/PG_VERSION" ]; then
    mkdir -p "$PGDATA_DIR"
    chown postgres: "$PGDATA_DIR"
    chmod 700 "$PGDATA_DIR"
    as_pg "$PGBIN/initdb" -D "$PGDATA_DIR" -U postgres -E UTF8 --locale=C.UTF-8 \
      --auth-local=trust --auth-host=trust >/dev/null
    cat >> "$PGDATA_DIR/postgresql.conf" <<CONF
listen_addresses = '127.0.0.1'
port = $PORT
unix_socket_directories = '$PGDATA_DIR'
CONF
  fi
  LOG="$PARENT/wms-pg.log"
  touch "$LOG"; chown postgres: "$LOG"
  as_pg "$PGBIN/pg_ctl" -D "$PGDATA_DIR" -l "$LOG" -w -t 60 -o "-p $PORT -k $PGDATA_DIR" start >/dev/null
fi

# 载入的文件的校验和记在数据库的注释上；文件改过即重建数据库
SUM="$(cat "$ROOT/stubs/SqlServer/compat.sql" "$ROOT/db/schema.sql" "$ROOT/db/data.sql" | md5sum | cut -d' ' -f1)"
for DB in wms wms_server; do
  OLDSUM="$("${PSQL[@]}" -d postgres -tAc "SELECT coalesce(shobj_description(oid, 'pg_database'), '-') FROM pg_database WHERE datname = '$DB'")"
  if [ -n "$OLDSUM" ] && [ "$OLDSUM" != "$SUM" ]; then
    "${PSQL[@]}" -d postgres -c "DROP DATABASE $DB WITH (FORCE)"
  fi
  EXISTS="$("${PSQL[@]}" -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = '$DB'")"
  if [ "$EXISTS" != "1" ]; then
    "${PSQL[@]}" -d postgres -c "CREATE DATABASE $DB"
  fi
  # 标记表：sys_singleinfo 存在即视为已载入（结构与资料在同一交易内载入）
  LOADED="$("${PSQL[@]}" -d "$DB" -tAc "SELECT to_regclass('public.sys_singleinfo') IS NOT NULL")"
  # compat.sql（SQL Server 替身所需的函数与运算符）：isnull 不存在时载入
  HASCOMPAT="$("${PSQL[@]}" -d "$DB" -tAc "SELECT count(*) FROM pg_proc WHERE proname = 'isnull'")"
  if [ "$HASCOMPAT" = "0" ] && [ -f "$ROOT/stubs/SqlServer/compat.sql" ]; then
    "${PSQL[@]}" -d "$DB" -v ON_ERROR_STOP=1 --single-transaction -f "$ROOT/stubs/SqlServer/compat.sql"
  fi
  if [ "$LOADED" != "t" ]; then
    "${PSQL[@]}" -d "$DB" -v ON_ERROR_STOP=1 --single-transaction \
      -f "$ROOT/db/schema.sql" -f "$ROOT/db/data.sql"
  fi
  "${PSQL[@]}" -d postgres -c "COMMENT ON DATABASE $DB IS '$SUM'"
done
