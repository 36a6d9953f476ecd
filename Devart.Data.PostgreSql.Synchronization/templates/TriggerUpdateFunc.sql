CREATE FUNCTION {Name}() RETURNS trigger AS $$
BEGIN
  -- A changed key leaves the old row deleted.
  IF ({OldPrimaryKeyValues}) IS DISTINCT FROM ({NewPrimaryKeyValues}) THEN
    UPDATE {TrackingTable} SET sync_row_is_tombstone = true, sync_timestamp = {Timestamp}, sync_local = true
      WHERE ({PrimaryKeyColumns}) = ({OldPrimaryKeyValues});
  END IF;
  INSERT INTO {TrackingTable} ({PrimaryKeyColumns}, sync_timestamp) VALUES ({NewPrimaryKeyValues}, {Timestamp})
    ON CONFLICT ({PrimaryKeyColumns}) DO UPDATE SET sync_row_is_tombstone = false, sync_timestamp = EXCLUDED.sync_timestamp, sync_local = true;
  RETURN NULL;
END
$$ LANGUAGE plpgsql
