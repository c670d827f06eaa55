#!/usr/bin/env bash
# Instala o MariaDB (pacote mariadb-server do Debian) se faltar, inicia-o se não estiver rodando
# e carrega o esquema do SisVendas (SisVendas.sql). Roda como root.
set -e
cd "$(dirname "$0")"
if ! command -v mysqld_safe >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
if ! mysqladmin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    mysqld_safe >/dev/null 2>&1 &
    for i in $(seq 60); do
        mysqladmin ping >/dev/null 2>&1 && break
        sleep 1
    done
fi
mysql < SisVendas.sql
