-- 替身数据 (stand-in data) for stubs/server.py: the storm tables of user demo and of another user.
-- Links name 127.0.0.1:8090; the server points them at its own port when it loads this file.
create table rec_cb_demo_2026 (id integer primary key, title text, source_json text, process_json text, db_json text, evaluation_json text);
insert into rec_cb_demo_2026 (id, title, source_json, process_json, db_json) values
(1, '双页文档', '{"source":"http://127.0.0.1:8090/files/two-pages.pdf","ref_domain":"example.com","file_name":"two-pages.pdf"}', '{"cb_time":"2026-01-15 10:00:00","dl_status":1}', '[{"db_name":"wanfang","category":"pdf"}]'),
(2, 'gzip文档', '{"source":"http://127.0.0.1:8090/files/gzip/gzip.pdf","ref_domain":"example.com","file_name":"gzip.pdf"}', '{"cb_time":"2026-01-15 10:00:00","dl_status":1}', '[{"db_name":"wanfang","category":"pdf"}]'),
(3, 'deflate文档', '{"source":"http://127.0.0.1:8090/files/deflate/deflate.pdf","ref_domain":"example.com","file_name":"deflate.pdf"}', '{"cb_time":"2026-01-15 10:00:00","dl_status":1}', '[{"db_name":"wanfang","category":"pdf"}]'),
(4, '分块文档', '{"source":"http://127.0.0.1:8090/files/chunked/chunked.pdf","ref_domain":"example.com","file_name":"chunked.pdf"}', '{"cb_time":"2026-01-15 10:00:00","dl_status":1}', '[{"db_name":"wanfang","category":"pdf"}]'),
(5, '文本', '{"source":"http://127.0.0.1:8090/files/notes.txt","ref_domain":"notes.org","file_name":"notes.txt"}', '{"cb_time":"2026-02-01 09:30:00","dl_status":1}', '[{"db_name":"journal","category":"txt"}]'),
(6, '死链', '{"source":"http://127.0.0.1:8090/files/missing.pdf","ref_domain":"notes.org","file_name":"missing.pdf"}', '{"cb_time":"2026-02-01 09:30:00","dl_status":1}', '[{"db_name":"journal","category":"pdf"}]'),
(7, '坏域名', '{"source":"http://127.0.0.1:8090/files/two-pages.pdf","ref_domain":"bad:domain","file_name":"bad.pdf"}', '{"cb_time":"2026-02-01 09:30:00","dl_status":1}', '[{"db_name":"journal","category":"pdf"}]'),
(8, '越界文件名', '{"source":"http://127.0.0.1:8090/files/two-pages.pdf","ref_domain":"notes.org","file_name":"../../escape.pdf"}', '{"cb_time":"2026-02-01 09:30:00","dl_status":1}', '[{"db_name":"journal","category":"pdf"}]');
create table rec_cb_other_2026 (id integer primary key, title text, source_json text, process_json text, db_json text, evaluation_json text);
insert into rec_cb_other_2026 (id, title, source_json, process_json, db_json) values
(1, '他人文档', '{"source":"http://127.0.0.1:8090/files/two-pages.pdf","ref_domain":"example.com","file_name":"other.pdf"}', '{"cb_time":"2026-01-15 10:00:00","dl_status":1}', '[{"db_name":"wanfang","category":"pdf"}]');
