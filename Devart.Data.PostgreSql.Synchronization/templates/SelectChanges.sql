CREATE FUNCTION {Name}(p_sync_min_timestamp bigint)
RETURNS TABLE ({ResultColumnDefinitions}, sync_row_is_tombstone boolean, sync_timestamp bigint) AS $$
  -- The changes made here after the timestamp; a deleted row keeps only its key.
  SELECT {SelectColumns}, t.sync_row_is_tombstone, t.sync_timestamp
  FROM {TrackingTable} t LEFT JOIN {Table} b ON {JoinCondition}
  WHERE t.sync_local AND t.sync_timestamp > p_sync_min_timestamp
  ORDER BY t.sync_timestamp
$$ LANGUAGE sql
