#!/usr/bin/env bash
# ./run.sh test: installs what is missing, brings MariaDB up, builds and runs the tests.
# ./run.sh start: the same set-up, then starts the program (on $DISPLAY, else under xvfb-run).
set -euo pipefail
cd "$(dirname "$0")"
if ! dpkg -s mono-devel xvfb mariadb-server >/dev/null 2>&1; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb mariadb-server
fi
mariadb-admin ping >/dev/null 2>&1 || service mariadb start
for db in invoice_management invoice_management_test; do
	mariadb -uroot -e "CREATE DATABASE IF NOT EXISTS $db;
		CREATE USER IF NOT EXISTS 'invoice_management'@'127.0.0.1' IDENTIFIED BY 'invoice_management';
		CREATE USER IF NOT EXISTS 'invoice_management'@'localhost' IDENTIFIED BY 'invoice_management';
		GRANT ALL ON $db.* TO 'invoice_management'@'127.0.0.1';
		GRANT ALL ON $db.* TO 'invoice_management'@'localhost';"
	mariadb -uroot $db < src/Database/schema.sql
done
case "${1:-}" in
	test)
		mariadb -uroot invoice_management_test < tests/TestData.sql
		xvfb-run -a dotnet test InvoiceManagement.slnx ;;
	start)
		dotnet build src/InvoiceManagement.csproj
		if [ -n "${DISPLAY:-}" ]; then mono src/bin/Debug/net48/InvoiceManagement.exe; else xvfb-run -a mono src/bin/Debug/net48/InvoiceManagement.exe; fi ;;
	*) echo "usage: $0 test|start" >&2; exit 2 ;;
esac
