CREATE FUNCTION {Name}({ParameterDefinitions}, p_sync_row_is_tombstone boolean) RETURNS void AS $$
BEGIN
  IF p_sync_row_is_tombstone THEN
    DELETE FROM {Table} WHERE {TablePrimaryKeyCondition};
  ELSE
    UPDATE {Table} SET {TableUpdateColumns} WHERE {TablePrimaryKeyCondition};
    IF NOT FOUND THEN
      INSERT INTO {Table} ({Columns}) VALUES ({Parameters});
    END IF;
  END IF;
  -- A change that came from the other side is not sent back to it.
  UPDATE {TrackingTable} SET sync_local = false WHERE {TablePrimaryKeyCondition};
END
$$ LANGUAGE plpgsql
