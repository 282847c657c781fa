CREATE TABLE IF NOT EXISTS Events (
    EventID serial PRIMARY KEY,
    EventTitle text NOT NULL
);
