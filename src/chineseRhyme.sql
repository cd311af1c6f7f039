CREATE TABLE IF NOT EXISTS 韵律表 (拼音, 声调, 汉字, 常用);
CREATE TABLE IF NOT EXISTS 词汇表 (词汇, 属性);
CREATE TABLE IF NOT EXISTS 名句韵脚表 (名句, 韵脚);
CREATE TABLE IF NOT EXISTS 诗词表 (词牌格律, 年代, 类别, 作者, 诗词, 赏析);
