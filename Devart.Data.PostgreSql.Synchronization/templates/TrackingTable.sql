CREATE TABLE {Name} (
  {TrackingColumnDefinitions},
  sync_row_is_tombstone boolean NOT NULL DEFAULT false,
  sync_timestamp bigint NOT NULL,
  sync_local boolean NOT NULL DEFAULT true,
  PRIMARY KEY ({PrimaryKeyColumns})
);
INSERT INTO {Name} ({PrimaryKeyColumns}, sync_timestamp) SELECT {PrimaryKeyColumns}, {Timestamp} FROM {Table}
