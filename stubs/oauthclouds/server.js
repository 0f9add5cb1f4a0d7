#!/usr/bin/env node
// Stands in for the four OAuth cloud services of the cloud library (001): Box, Google Drive, HiDrive and
// OneDrive, on one port of 127.0.0.1, with only the paths that BoxApi, GoogleDriveApi, HiDriveApi and
// OneDriveApi call (their hosts and the appSettings BoxBaseUrl, GoogleDriveBaseUrl, HiDriveBaseUrl,
// OneDriveBaseUrl point here). Sign-in is a plain stand-in: the sign-in address redirects straight to the
// given redirect URI (HiDrive names none: its registered http://localhost:5000) with a new code and the
// given state; the token call gives a token for that code once; every file call needs that token.
// Files are real files under <data dir>/<service>; ids are handed out per path while the server runs
// (Box's root folder is "0"). Only Node's built-in modules are used. Usage:
//   node stubs/oauthclouds/server.js <data dir> [port=5090]
'use strict';
const http = require('http'), fs = require('fs'), path = require('path'), crypto = require('crypto');

const dir = path.resolve(process.argv[2] || 'oauthclouds');
const port = Number(process.argv[3] || 5090);
const codes = new Set(), tokens = new Set(), ids = new Map(), paths = new Map();
const idOf = (p) => { if (!ids.has(p)) { ids.set(p, String(ids.size + 1)); paths.set(ids.get(p), p); } return ids.get(p); };
const [box, google, hidrive, onedrive] = ['box', 'googledrive', 'hidrive', 'onedrive'].map((s) => path.join(dir, s));
[box, google, hidrive, onedrive].forEach((p) => fs.mkdirSync(p, { recursive: true }));
ids.set(box, '0'); paths.set('0', box); // Box's root folder is "0"
// byId: the item with that id inside one service's tree; under: a path inside a tree
const byId = (base, id) => { const f = paths.get(id); return f && (f === base || f.startsWith(base + path.sep)) ? f : null; };
const under = (base, p) => path.resolve(base, '.' + path.sep + (p || ''));
const exists = (p, isDir) => !!p && fs.existsSync(p) && fs.statSync(p).isDirectory() === isDir;
const newId = () => crypto.randomBytes(16).toString('hex');

// multipart/form-data parts: {name, filename, json, data}
function parts(req, body) {
  const m = /boundary="?([^";]+)"?/.exec(req.headers['content-type'] || '');
  const out = [];
  if (!m) return out;
  const sep = Buffer.from('--' + m[1]);
  for (let i = body.indexOf(sep); i >= 0;) {
    const next = body.indexOf(sep, i + sep.length);
    if (next < 0) break;
    const part = body.subarray(i + sep.length + 2, next - 2), end = part.indexOf('\r\n\r\n');
    const head = part.subarray(0, end).toString();
    out.push({ name: (/;\s*name="?([^";\r\n]+)/.exec(head) || [])[1], filename: /filename=/.test(head),
      json: /content-type:[^\r\n]*json/i.test(head), data: part.subarray(end + 4) });
    i = next;
  }
  return out;
}

function handle(req, body, send) {
  const url = new URL(req.url.replace(/^[^?]*/, (s) => s.replace(/\/+/g, '/')), 'http://x'), q = Object.fromEntries(url.searchParams);
  const p = decodeURIComponent(url.pathname), m = req.method;
  const form = /urlencoded/.test(req.headers['content-type'] || '') ? Object.fromEntries(new URLSearchParams(body.toString())) : {};
  const mp = parts(req, body), file = (mp.find((x) => x.filename) || { data: body }).data;
  const arg = (k) => q[k] || form[k] || '';
  const json = () => JSON.parse((mp.find((x) => x.json || x.name === 'attributes') || { data: body }).data.toString() || '{}');
  const item = (f) => ({ id: idOf(f), name: path.basename(f) });
  const store = (f) => { fs.writeFileSync(f, file); return send(201, item(f)); };
  const remove = (f) => ([box, google, hidrive, onedrive].includes(f) ? send(403) : (fs.rmSync(f, { recursive: true }), send(204)));

  // Sign-in (Box, Google, HiDrive, OneDrive) and the code exchange.
  if (m === 'GET' && ['/api/oauth2/authorize', '/o/oauth2/auth', '/oauth2/authorize', '/oauth20_authorize.srf'].includes(p)) {
    // Google's codes start with "4/", which the redirect carries percent-encoded.
    const code = (p === '/o/oauth2/auth' ? '4/' : '') + newId(), to = q.redirect_uri || 'http://localhost:5000';
    codes.add(code);
    return send(302, null, { Location: to + (to.includes('?') ? '&' : '?') + 'code=' + encodeURIComponent(code) + (q.state ? '&state=' + encodeURIComponent(q.state) : '') });
  }
  if (m === 'POST' && ['/oauth2/token', '/o/oauth2/token', '/oauth20_token.srf'].includes(p)) {
    if (!codes.delete(arg('code'))) return send(400, { error: 'invalid_grant' });
    const token = newId();
    tokens.add(token);
    return send(200, { access_token: token, token_type: 'bearer' });
  }
  // Google's download link (webContentLink) carries no token.
  if (m === 'GET' && p === '/uc') return exists(byId(google, q.id), false) ? send(200, fs.readFileSync(byId(google, q.id))) : send(404);
  if (!tokens.has((req.headers.authorization || '').replace(/^Bearer /, ''))) return send(401, { error: 'invalid_token' });

  let r;
  // Box: folders and files by id.
  if (m === 'GET' && (r = /^\/2\.0\/folders\/(\d+)$/.exec(p))) {
    const f = byId(box, r[1]);
    if (!exists(f, true)) return send(404);
    // The entries a page at a time: limit (100 unless asked) from offset.
    const entries = fs.readdirSync(f).sort(), offset = Number(q.offset || 0), limit = Number(q.limit || 100);
    return send(200, { item_collection: { total_count: entries.length, offset, limit,
      entries: entries.slice(offset, offset + limit).map((n) => ({ ...item(path.join(f, n)), sequence_id: '0' })) } });
  }
  if (m === 'POST' && p === '/2.0/folders') {
    const b = json(), parent = byId(box, b.parent && b.parent.id);
    if (!exists(parent, true) || !b.name || b.name.includes('/')) return send(400);
    fs.mkdirSync(path.join(parent, b.name), { recursive: true });
    return send(201, item(path.join(parent, b.name)));
  }
  if (m === 'POST' && p === '/2.0/files/content') {
    const b = json(), parent = byId(box, b.parent && b.parent.id);
    return exists(parent, true) && b.name ? store(path.join(parent, b.name)) : send(400);
  }
  if ((r = /^\/2\.0\/(folders|files)\/(\d+)(\/content)?$/.exec(p))) {
    const f = byId(box, r[2]);
    if (!exists(f, r[1] === 'folders')) return send(404);
    if (m === 'GET' && r[3]) return send(200, fs.readFileSync(f));
    if (m === 'DELETE' && !r[3]) return remove(f);
  }

  // Google Drive: folders are created in the drive's root by metadata alone, files by upload into their parent.
  if (m === 'POST' && p === '/drive/v3/files') {
    const b = json(), f = path.join(google, b.name || 'Untitled');
    if (b.mimeType !== 'application/vnd.google-apps.folder') return send(400);
    fs.mkdirSync(f, { recursive: true });
    return send(200, { ...item(f), mimeType: b.mimeType });
  }
  if (m === 'GET' && p === '/drive/v3/files') {
    // Every file and folder of the drive, a page (pageSize, 100 unless asked) at a time.
    const walk = (d) => fs.readdirSync(d).sort().map((n) => path.join(d, n)).flatMap((f) => (exists(f, true) ? [f, ...walk(f)] : [f]));
    const all = walk(google), start = Number(q.pageToken || 0), end = start + Number(q.pageSize || 100);
    return send(200, { files: all.slice(start, end).map((f) => ({ ...item(f),
      mimeType: exists(f, true) ? 'application/vnd.google-apps.folder' : 'application/octet-stream' })),
      ...(end < all.length ? { nextPageToken: String(end) } : {}) });
  }
  if (m === 'POST' && p === '/upload/drive/v3/files') {
    // uploadType=multipart: the metadata (name, parents), then the content; else the body is the content, nameless.
    if (q.uploadType !== 'multipart') { fs.writeFileSync(path.join(google, 'Untitled'), body); return send(200, item(path.join(google, 'Untitled'))); }
    const b = json(), parent = b.parents ? byId(google, b.parents[0]) : google;
    return exists(parent, true) ? store(path.join(parent, b.name || 'Untitled')) : send(404);
  }
  if ((r = /^\/drive\/v3\/files\/(\d+)$/.exec(p)) && fs.existsSync(byId(google, r[1]) || '')) {
    if (m === 'DELETE') return remove(byId(google, r[1]));
    // The download link only when the fields ask for it.
    if (m === 'GET') return send(200, { ...item(byId(google, r[1])), ...((q.fields || '').includes('webContentLink') ? { webContentLink: `http://${req.headers.host}/uc?id=${r[1]}&export=download` } : {}) });
  }

  // HiDrive: paths in the query (or the form).
  if (p === '/2.1/dir') {
    const d = under(hidrive, arg('path'));
    if (m === 'POST') { fs.mkdirSync(d, { recursive: true }); return send(201, item(d)); }
    if (!exists(d, true)) return send(404);
    if (m === 'DELETE') return remove(d);
    if (m === 'GET') {
      return send(200, { ...item(d), members: fs.readdirSync(d).map((n) => ({ ...item(path.join(d, n)),
        type: exists(path.join(d, n), true) ? 'dir' : 'file', parent_id: idOf(d) })) });
    }
  }
  if (p === '/2.0/file') {
    if (m === 'PUT') {
      const d = under(hidrive, arg('dir'));
      return exists(d, true) && arg('name') ? store(path.join(d, arg('name'))) : send(404);
    }
    const f = under(hidrive, arg('path'));
    if (!exists(f, false)) return send(404);
    if (m === 'GET') return send(200, fs.readFileSync(f));
    if (m === 'DELETE') return remove(f);
  }

  // OneDrive: items by path under /drive/root, new folders by the parent's id; content is the raw body.
  if ((r = /^\/drive\/root(\/.*?)?(\/children|\/content)?$/.exec(p))) {
    const f = under(onedrive, r[1]);
    if (m === 'PUT' && r[2] === '/content') return exists(path.dirname(f), true) ? (fs.writeFileSync(f, body), send(201, item(f))) : send(404);
    if (!fs.existsSync(f)) return send(404);
    if (m === 'DELETE' && !r[2]) return remove(f);
    if (m === 'GET' && r[2] === '/children') return exists(f, true) ? send(200, { value: fs.readdirSync(f).map((n) => item(path.join(f, n))) }) : send(404);
    if (m === 'GET' && r[2] === '/content') return exists(f, false) ? send(200, fs.readFileSync(f)) : send(404);
    // The root has no parent, so no parentReference.
    if (m === 'GET') return send(200, { ...item(f), ...(f === onedrive ? {} : { parentReference: { id: idOf(path.dirname(f)) } }) });
  }
  if ((r = /^\/drive\/items\/(\d+)(\/children)?$/.exec(p)) && byId(onedrive, r[1])) {
    const f = byId(onedrive, r[1]);
    if (m === 'POST' && r[2]) {
      const b = json();
      if (!exists(f, true) || !b.name) return send(400);
      fs.mkdirSync(path.join(f, b.name), { recursive: true });
      return send(201, item(path.join(f, b.name)));
    }
    if (m === 'DELETE' && !r[2]) return remove(f);
  }
  return send(404);
}

http.createServer((req, res) => {
  const chunks = [];
  req.on('data', (c) => chunks.push(c));
  req.on('end', () => {
    const send = (status, data, headers = {}) => {
      const bin = Buffer.isBuffer(data), text = bin || data == null ? data : JSON.stringify(data);
      res.writeHead(status, { 'Content-Type': bin ? 'application/octet-stream' : 'application/json', ...headers });
      res.end(text || undefined);
    };
    try { handle(req, Buffer.concat(chunks), send); } catch (e) { send(500, { error: String(e) }); }
  });
}).listen(port, '127.0.0.1', () => console.log(`ready http://127.0.0.1:${port}`));
