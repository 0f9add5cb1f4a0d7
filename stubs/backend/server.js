#!/usr/bin/env node
// Stand-in for the Bravovik backup server API (the product's HTTPS API gateway behind
// ServerRequest.basePath/testPath, which can't be had). It answers every path the client's
// Authentication class calls, always with HTTP 200 and the envelope {statusCode, body, errorMessage}.
// It keeps companies and users, checks passwords, issues and checks login and session tokens, and
// hands out a token list that points the client's clouds at a local S3 server (s3rver) and a local
// Azure blob server (azurite). Occupied space is listed from those servers.
// Paths under /alpha/ are the test server (ServerRequest.test): its AWS token carries region eu-west-2.
// POST /test/billing {"paid":true|false} is for tests only; billing answers unpaid on every start until it is called.
// Only Node's built-in modules are used. Usage:
//   node stubs/backend/server.js [--port 5080] [--state state.json]
//     [--s3 http://127.0.0.1:4569] [--bucket bravovik] [--s3-key S3RVER] [--s3-secret S3RVER]
//     [--azure http://127.0.0.1:10000/devstoreaccount1] [--container bravovik]
//     [--account devstoreaccount1] [--account-key <base64 key>] [--session-seconds 3600]
'use strict';
const http = require('http'), crypto = require('crypto'), fs = require('fs');

const arg = (name, def) => {
  const i = process.argv.indexOf('--' + name);
  const env = process.env['BRAVOVIK_' + name.toUpperCase().replace(/-/g, '_')];
  return i > 1 ? process.argv[i + 1] : env || def;
};
const cfg = {
  port: +arg('port', 5080), state: arg('state', ''),
  s3: arg('s3', 'http://127.0.0.1:4569'), bucket: arg('bucket', 'bravovik'),
  s3Key: arg('s3-key', 'S3RVER'), s3Secret: arg('s3-secret', 'S3RVER'),
  azure: arg('azure', 'http://127.0.0.1:10000/devstoreaccount1'), container: arg('container', 'bravovik'),
  account: arg('account', 'devstoreaccount1'),
  accountKey: arg('account-key', 'Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw=='),
  sessionSeconds: +arg('session-seconds', 3600),
};
// The client's own packages (StoragePackageData): size in GB and monthly net price.
const PACKAGES = [[100, 15], [250, 30], [500, 55], [1000, 99]];

let state = { companies: {}, users: {}, tokens: {}, paid: false, feedback: [], errorLogs: [], offers: [] };
// Billing starts unpaid on every start, whatever the state file kept; only a test's call sets it, for that run.
if (cfg.state && fs.existsSync(cfg.state)) state = Object.assign(state, JSON.parse(fs.readFileSync(cfg.state, 'utf8')), { paid: false });
const save = () => cfg.state && fs.writeFileSync(cfg.state, JSON.stringify(state, null, 1));

const lc = (s) => String(s || '').toLowerCase();
const hash = (pw, salt) => crypto.scryptSync(String(pw), salt, 32).toString('hex');
const hmac = (key, text, enc) => crypto.createHmac('sha256', key).update(text, 'utf8').digest(enc);
const enc = (s) => encodeURIComponent(s).replace(/[!'()*]/g, (c) => '%' + c.charCodeAt(0).toString(16).toUpperCase());
const isoSec = (ms) => new Date(ms).toISOString().replace(/\.\d+Z$/, 'Z');

function issueToken(email, expires) {
  const now = Date.now();
  for (const [t, v] of Object.entries(state.tokens)) if (v.expires < now) delete state.tokens[t];
  const token = crypto.randomBytes(32).toString('hex');
  state.tokens[token] = { email, expires };
  save();
  return token;
}

// The user a request's email and token belong to, or null.
function sessionUser(req) {
  const t = state.tokens[req.token];
  if (!t || t.expires < Date.now() || t.email !== lc(req.email)) return null;
  return state.users[t.email] || null;
}
const auth = (fn) => (req, test) => {
  const user = sessionUser(req);
  return user ? fn(req, user, state.companies[user.compName], test) : { errorMessage: 'Wrong token' };
};

// --- S3 (signature version 4) and Azure blob (shared access signatures) ---
async function s3(method, query) {
  const u = new URL(cfg.s3), path = '/' + cfg.bucket, amzDate = isoSec(Date.now()).replace(/[-:]/g, '');
  const scope = `${amzDate.slice(0, 8)}/us-east-1/s3/aws4_request`;
  const qs = Object.keys(query).sort().map((k) => `${enc(k)}=${enc(query[k])}`).join('&');
  const headers = { host: u.host, 'x-amz-content-sha256': 'UNSIGNED-PAYLOAD', 'x-amz-date': amzDate };
  const names = Object.keys(headers).sort();
  const canonical = [method, path, qs, names.map((k) => `${k}:${headers[k]}\n`).join(''), names.join(';'), 'UNSIGNED-PAYLOAD'].join('\n');
  const toSign = ['AWS4-HMAC-SHA256', amzDate, scope, crypto.createHash('sha256').update(canonical).digest('hex')].join('\n');
  let key = 'AWS4' + cfg.s3Secret;
  for (const part of scope.split('/')) key = hmac(key, part);
  delete headers.host;
  headers.authorization = `AWS4-HMAC-SHA256 Credential=${cfg.s3Key}/${scope}, SignedHeaders=${names.join(';')}, Signature=${hmac(key, toSign, 'hex')}`;
  return fetch(`${cfg.s3}${path}${qs ? '?' + qs : ''}`, { method, headers });
}

// Service SAS for the container (read, write, delete, list) that ends at expires.
function containerSas(expires) {
  const sv = '2018-11-09', sp = 'rwdl', se = isoSec(expires);
  const toSign = [sp, '', se, `/blob/${cfg.account}/${cfg.container}`, '', '', '', sv, 'c', '', '', '', '', '', ''].join('\n');
  return `sv=${sv}&sr=c&sp=${sp}&se=${enc(se)}&sig=${enc(hmac(Buffer.from(cfg.accountKey, 'base64'), toSign, 'base64'))}`;
}
// Account SAS that may create containers, for a few minutes.
function accountSas() {
  const sv = '2018-11-09', se = isoSec(Date.now() + 300000);
  const toSign = [cfg.account, 'c', 'b', 'c', '', se, '', '', sv, ''].join('\n');
  return `sv=${sv}&ss=b&srt=c&sp=c&se=${enc(se)}&sig=${enc(hmac(Buffer.from(cfg.accountKey, 'base64'), toSign, 'base64'))}`;
}

async function check(res, ...allowed) {
  const text = await res.text();
  if (!res.ok && !allowed.includes(res.status)) throw new Error(`${res.url.split('?')[0]} answered ${res.status}: ${text.slice(0, 200)}`);
  return text;
}

// Creates the bucket and the container once, if they are missing.
let storesReady = false;
async function ensureStores() {
  if (storesReady) return;
  await check(await s3('PUT', {}), 409);
  await check(await fetch(`${cfg.azure}/${cfg.container}?restype=container&${accountSas()}`, { method: 'PUT', headers: { 'x-ms-version': '2018-11-09' } }), 409);
  storesReady = true;
}

// Bytes held under prefix in the bucket and in the container.
async function occupied(prefix) {
  await ensureStores();
  let s3Bytes = 0, azureBytes = 0, token, marker = '';
  do {
    const xml = await check(await s3('GET', Object.assign({ 'list-type': '2', prefix }, token ? { 'continuation-token': token } : {})));
    for (const m of xml.matchAll(/<Size>(\d+)<\/Size>/g)) s3Bytes += +m[1];
    token = (xml.match(/<NextContinuationToken>([^<]+)</) || [])[1];
  } while (token);
  do {
    const url = `${cfg.azure}/${cfg.container}?restype=container&comp=list&prefix=${enc(prefix)}&marker=${enc(marker)}&${containerSas(Date.now() + 300000)}`;
    const xml = await check(await fetch(url, { headers: { 'x-ms-version': '2018-11-09' } }));
    for (const m of xml.matchAll(/<Content-Length>(\d+)<\/Content-Length>/g)) azureBytes += +m[1];
    marker = (xml.match(/<NextMarker>([^<]*)</) || [])[1] || '';
  } while (marker);
  return { occupiedS3Space: s3Bytes, occupiedAzureSpace: azureBytes, total: s3Bytes + azureBytes, errorMessage: null };
}

// --- endpoints: request body -> response body ---
const routes = {
  '/users/login': (r) => {
    const user = state.users[lc(r.email)];
    if (!user || hash(r.password, user.salt) !== user.hash) return { LoginStatus: 'Wrong email or password', errorMessage: 'Wrong email or password' };
    const expires = Date.now() + cfg.sessionSeconds * 1000;
    return {
      SessionToken: issueToken(user.email, expires), LoginStatus: 'Successfull', bucketName: cfg.bucket,
      AccessKey: cfg.s3Key, SecretKey: cfg.s3Secret, Expiration: new Date(expires).toISOString(), errorMessage: null,
    };
  },
  '/users/refreshtoken': auth(async (r, user, comp, test) => {
    await ensureStores().catch((e) => console.error('stores not ready:', e.message));
    const expires = Date.now() + cfg.sessionSeconds * 1000, region = test ? 'eu-west-2' : 'eu-central-1', sas = containerSas(expires);
    const tokenList = [
      { type: 'AWS', region, sessionToken: issueToken(user.email, expires), AccessKey: cfg.s3Key, SecretKey: cfg.s3Secret,
        bucketName: cfg.bucket, uri: `${cfg.s3}/${cfg.bucket}`, cloudId: 1 },
      { type: 'Azure', region, sessionToken: sas, AccessKey: cfg.account, SecretKey: '',
        bucketName: cfg.container, uri: `${cfg.azure}/${cfg.container}?${sas}`, cloudId: 2 },
    ];
    return { tokenList, tokenStatus: 'Successfull', errorMessage: null, Expiration: new Date(expires).toISOString() };
  }),
  '/users/logout': auth((r, user) => {
    for (const [t, v] of Object.entries(state.tokens)) if (v.email === user.email) delete state.tokens[t];
    save();
    return { loginStatus: 'Logged out', errorMessage: null };
  }),
  '/users/getcompanyinfo': auth((r, user, comp) => ({ userData: Object.assign({}, user.admin, { password: null }), compData: comp, errorMessage: null })),
  '/users/resetpasswordrequest': (r) => {
    const user = state.users[lc(r.email)];
    if (!user) return { errorMessage: 'User not found' };
    user.resetCode = crypto.randomBytes(4).toString('hex');
    save();
    console.log(`password reset code for ${user.email}: ${user.resetCode}`); // stands in for the e-mail
    return { Message: 'Reset code sent' };
  },
  '/users/resetpassword': (r) => {
    const user = state.users[lc(r.email)];
    if (!user || !user.resetCode || r.passResetString !== user.resetCode) return { errorMessage: 'Wrong reset code' };
    if (!r.password) return { errorMessage: 'Missing password' };
    user.hash = hash(r.password, user.salt);
    delete user.resetCode;
    save();
    return { Message: 'Password changed' };
  },
  '/company/register': (r) => {
    const admin = r.adminData || {};
    if (!r.compName || !admin.Email || !admin.password) return { errorMessage: 'Missing company name, email or password' };
    if (state.users[lc(admin.Email)]) return { errorMessage: 'Email already in use' };
    if (state.companies[r.compName]) return { errorMessage: 'Company already registered' };
    // adminList holds the admins' user ids; the first one is the company's folder in every cloud.
    const userId = admin.userId || crypto.randomUUID(), salt = crypto.randomBytes(16).toString('hex');
    state.companies[r.compName] = {
      compName: r.compName, preferredPaymentType: '', durationOfContract: 0, StorageSize: 0.2,
      billingAddress: r.billingAddress || r.contractAddress || null, contractAddress: r.contractAddress || null, adminList: [userId],
    };
    state.users[lc(admin.Email)] = { email: lc(admin.Email), compName: r.compName, salt, hash: hash(admin.password, salt),
      admin: Object.assign({}, admin, { password: null, userId }) };
    save();
    return { registerStatus: 'Successfull', errorMessage: null };
  },
  '/company/update': auth((r, user, comp) => {
    if (r.newBillingAddress) comp.billingAddress = r.newBillingAddress;
    if (r.preferredPaymentType) comp.preferredPaymentType = r.preferredPaymentType;
    save();
    return { statusMessage: 'Data updated!', errorMessage: null };
  }),
  '/company/occupiedspace': auth((r, user, comp) => occupied(comp.adminList[0] + '/')),
  '/company/calculatespace': auth((r, user, comp) => occupied(comp.adminList[0] + '/')),
  '/payment/receivedata': auth((r, user, comp) => {
    if (!state.paid) return { paymentStatus: null, errorMessage: 'Payment not received' };
    const first = comp.StorageSize <= 0.2; // a new company tests with 200 MB (WelcomeView)
    comp.StorageSize = r.storageSize;
    comp.durationOfContract = r.durationOfContract;
    if (r.paymentType) comp.preferredPaymentType = r.paymentType;
    save();
    return { paymentStatus: first ? 'Successfully added payment!' : 'New information received and has been updated!', errorMessage: null };
  }),
  '/payment/senddata': auth((r) => ({
    Items: PACKAGES.filter(([size]) => size >= r.newStorage).map(([size, price]) => ({ packageSize: size, costPerGb: price / size })),
    errorMessage: null,
  })),
  '/payment/requestmorestorage': auth((r, user) => {
    state.offers.push({ email: user.email, message: r.message, newStorageSize: r.newStorageSize, replyEmail: r.replyEmail, at: new Date().toISOString() });
    save();
    return { Message: 'request received', errorMessage: null };
  }),
  '/feedback': auth((r, user) => {
    state.feedback.push({ email: user.email, feedbackType: r.feedbackType, writtenFeedback: r.writtenFeedback, feedbackRating: r.feedbackRating, at: new Date().toISOString() });
    save();
    return { feedbackStatus: 'Thank you very much for you feedback!', errorMessage: null };
  }),
  '/logs/errors': auth((r, user) => {
    state.errorLogs = state.errorLogs.slice(-99).concat([{ email: user.email, error: r.error, at: new Date().toISOString() }]);
    save();
    return { errorStatus: 'Error added to DB', errorMessage: null };
  }),
};

http.createServer((req, res) => {
  let data = '';
  req.setEncoding('utf8');
  req.on('data', (c) => (data += c));
  req.on('end', async () => {
    let path = new URL(req.url, 'http://localhost').pathname, test = false, out;
    if (path.startsWith('/alpha/')) { test = true; path = path.slice(6); }
    try {
      const body = data ? JSON.parse(data) : {};
      if (path === '/test/billing') {
        state.paid = !!body.paid;
        save();
        out = { statusCode: 200, body: { paid: state.paid }, errorMessage: null };
      } else if (routes[path]) {
        out = { statusCode: 200, body: await routes[path](body, test), errorMessage: null };
      } else {
        out = { statusCode: 404, body: null, errorMessage: 'No such path: ' + path };
      }
    } catch (e) {
      out = { statusCode: 500, body: null, errorMessage: String(e.message || e) };
    }
    res.writeHead(200, { 'Content-Type': 'application/json; charset=utf-8' });
    res.end(JSON.stringify(out));
  });
}).listen(cfg.port, '127.0.0.1', () => console.log(`Bravovik server stand-in on http://127.0.0.1:${cfg.port}`));
