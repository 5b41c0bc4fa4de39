# Starts the stand-ins a run needs; source it. POS_DB names the database file (created from
# db/schema.sql when missing), POS_PORT the SQL Server port (App.config's, 14330, by default),
# POS_MSG_PORT the messaging stand-in's HTTP port (App.config's, 14360; SMTP on the next one).
# Defines stop_stubs to stop them again.
stubs_dir="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
bash "$stubs_dir/SqlServer/run.sh" "${POS_PORT:-14330}" "${POS_DB:-$stubs_dir/../bin/pos.db}" "$stubs_dir/../db/schema.sql"
bash "$stubs_dir/messaging/run.sh" "${POS_MSG_PORT:-14360}" || true
stop_stubs() { bash "$stubs_dir/SqlServer/run.sh" stop "${POS_PORT:-14330}"; bash "$stubs_dir/messaging/run.sh" stop "${POS_MSG_PORT:-14360}"; }
