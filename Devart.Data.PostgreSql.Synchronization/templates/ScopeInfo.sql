CREATE TABLE {Name} (
  scope_name varchar(100) PRIMARY KEY,
  scope_config text NOT NULL,
  scope_received_anchor bigint NOT NULL DEFAULT 0
)
