// Stands in for Amazon S3 and Azure blob storage: starts s3rver (S3) and azurite (blobs) on 127.0.0.1
// in this one process, makes the bucket and the container, then prints "ready <container SAS URI>".
// Usage: node start.js <data dir> [s3 port] [blob port] [bucket and container name]
const path = require('path');
const http = require('http');
const crypto = require('crypto');
const S3rver = require('@20minutes/s3rver');

const dir = path.resolve(process.argv[2] || 'clouddata');
const s3Port = Number(process.argv[3] || 4569);
const blobPort = Number(process.argv[4] || 10000);
const name = process.argv[5] || 'bravovik';
// The well-known development account of the Azure storage emulators.
const account = 'devstoreaccount1';
const key = Buffer.from('Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==', 'base64');
const version = '2018-03-28';
const sign = (text) => crypto.createHmac('sha256', key).update(text, 'utf8').digest('base64');

async function main() {
  await new S3rver({ address: '127.0.0.1', port: s3Port, directory: path.join(dir, 's3'), silent: true,
    allowMismatchedSignatures: true, configureBuckets: [{ name }] }).run();

  // azurite reads its settings from the command line.
  process.argv = [process.argv[0], 'azurite-blob', '--blobHost', '127.0.0.1', '--blobPort', String(blobPort),
    '-l', path.join(dir, 'azure'), '--disableTelemetry', '--silent'];
  const { BlobServerFactory } = require('azurite/dist/src/blob/BlobServerFactory');
  const blobs = await new BlobServerFactory().createServer();
  await blobs.start();

  // Create the container with a Shared Key request (409 means it is there already).
  const date = new Date().toUTCString();
  const toSign = ['PUT', '', '', '', '', '', '', '', '', '', '', '',
    'x-ms-date:' + date, 'x-ms-version:' + version,
    `/${account}/${account}/${name}`, 'restype:container'].join('\n');
  await new Promise((resolve, reject) => {
    const req = http.request({ host: '127.0.0.1', port: blobPort, method: 'PUT',
      path: `/${account}/${name}?restype=container`,
      headers: { 'x-ms-date': date, 'x-ms-version': version, 'Content-Length': 0,
        Authorization: `SharedKey ${account}:${sign(toSign)}` } }, (res) => {
      res.resume();
      if (res.statusCode === 201 || res.statusCode === 409) resolve();
      else reject(new Error('container create: HTTP ' + res.statusCode));
    });
    req.on('error', reject);
    req.end();
  });

  // A service SAS for the container: read, write, delete, list; valid for ten years.
  const expiry = new Date(Date.now() + 10 * 365 * 24 * 3600 * 1000).toISOString().replace(/\.\d+Z$/, 'Z');
  const perms = 'rwdl';
  const sig = sign([perms, '', expiry, `/blob/${account}/${name}`, '', '', 'http', version, '', '', '', '', ''].join('\n'));
  const query = new URLSearchParams({ sv: version, sr: 'c', sp: perms, se: expiry, spr: 'http', sig });
  console.log(`ready http://127.0.0.1:${blobPort}/${account}/${name}?${query}`);
}

main().catch((err) => { console.error(err); process.exit(1); });
