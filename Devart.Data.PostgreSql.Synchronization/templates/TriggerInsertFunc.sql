CREATE FUNCTION {Name}() RETURNS trigger AS $$
BEGIN
  INSERT INTO {TrackingTable} ({PrimaryKeyColumns}, sync_timestamp) VALUES ({NewPrimaryKeyValues}, {Timestamp})
    ON CONFLICT ({PrimaryKeyColumns}) DO UPDATE SET sync_row_is_tombstone = false, sync_timestamp = EXCLUDED.sync_timestamp, sync_local = true;
  RETURN NULL;
END
$$ LANGUAGE plpgsql
